/*
 * Moves a tutorial enemy left by moveSpeed units per second while it is running. Each frame it
 * raycasts from rayOrigionPoint along rayDirection for rayLength. As soon as any hit carries the
 * Player tag, it switches to PAUSE, and no code ever leaves that state.
 */
using UnityEngine;

public class TutorialEnemyDetector : MonoBehaviour
{
	private enum STATE
	{
		RUNNING,
		PAUSE,
		DIE
	}

	private bool isDie;

	private RaycastHit2D[] hits;

	private STATE currentState;

	public Transform rayOrigionPoint;

	private string currentDirection;

	public Vector2 rayDirection;

	public float moveSpeed;

	public float rayLength;

	private Animator animator;

	private void Awake()
	{
		currentState = STATE.RUNNING;
		currentDirection = "right";
	}

	private void Start()
	{
		animator = GetComponent<Animator>();
		animator.Play("Running");
	}

	private void Update()
	{
		switch (currentState)
		{
		case STATE.RUNNING:
			if (currentDirection == "right")
			{
				// Translate works in local space by default, so moveSpeed 3 at 60 fps moves about
				// 0.05 units along the negative local x each frame.
				base.transform.Translate(new Vector2(-moveSpeed * Time.deltaTime, 0f));
			}
			else
			{
				base.transform.Translate(new Vector2(-moveSpeed * Time.deltaTime, 0f));
			}
			hits = DetectedCollision();
			// RaycastAll returns every collider on the ray, so the Player is found even behind
			// another collider. The break leaves the loop at the first match.
			foreach (RaycastHit2D hit in hits)
			{
				if (hit.collider.tag == "Player")
				{
					currentState = STATE.PAUSE;
					break;
				}
			}
			break;
		case STATE.PAUSE:
			break;
		case STATE.DIE:
			break;
		}
		// The debug ray is drawn in every state, even after pausing, and it appears only in the
		// editor's Scene view.
		DrawRay();
	}

	public RaycastHit2D[] DetectedCollision()
	{
		return Physics2D.RaycastAll(rayOrigionPoint.position, rayDirection, rayLength);
	}

	public RaycastHit2D[] DetectedCollision(Vector2 position, Vector2 direction)
	{
		return Physics2D.RaycastAll(position, direction, rayLength);
	}

	public void DrawRay()
	{
		Debug.DrawRay(rayOrigionPoint.position, rayDirection * rayLength, Color.red);
	}
}
