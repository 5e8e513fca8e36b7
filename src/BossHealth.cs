/*
 * Boss health handler: each hit path stops this component's coroutines, then either pulls the boss
 * back while health remains or runs a shared death sequence. Death drops an item, retags to
 * "Dissapear", marks both this and BossController dead, scores, informs Spawner, knocks the body
 * away from its facing and ends the boss-fight flag.
 */
using UnityEngine;

public class BossHealth : EnemyHealth {

	public override void Dying (string direction, float xForce, float yForce)
	{
		// Stops coroutines before the isDie check, so a pull-back started on this component by an
		// earlier hit is cut short by the next one.
		StopAllCoroutines ();

		if (isDie) {
			return;
		}
		health--;
		if (health > 0) {
			StartCoroutine(enemyMove.PullBack());
		} 
		else
		{		
			if (dropItemScript != null) {
				dropItemScript.GenItem ();
			}


			gameObject.tag = "Dissapear";
			isDie = true;
			GetComponent<BossController> ().isDie = true;
			GameManagerTest.instance.IncreaseScore();
			Spawner.instance.KillEnemy ();
			// Knockback opposes the facing: a currentDirection of "right" gives -xForce.
			if (GetComponent<BossController> ().currentDirection == "right") {
				rig2D.AddForce(new Vector2(-xForce, yForce));			
			} else {
				rig2D.AddForce(new Vector2(xForce, yForce));			

			}
			ChangeToAction ();
			// Only clears the fighting flag; the move list itself is not hidden here.
			MoveListController.instance.ChangeToNormalWhenMiss ();


		}


	}

	public override void Dying (string direction)
	{
		StopAllCoroutines ();

		if (isDie) {
			return;
		}
		health--;
		if (health > 0) {
			StartCoroutine(enemyMove.PullBack());
		} 
		else
		{


			if (dropItemScript != null) {
				dropItemScript.GenItem ();
			}
			gameObject.tag = "Dissapear";
			isDie = true;
			GetComponent<BossController> ().isDie = true;
			GameManagerTest.instance.IncreaseScore();
			Spawner.instance.KillEnemy ();
			if (GetComponent<BossController> ().currentDirection == "right") {
				rig2D.AddForce(new Vector2(-220, 300));			
			} else {
				rig2D.AddForce(new Vector2(220, 300));			

			}			
			ChangeToAction ();
			MoveListController.instance.ChangeToNormalWhenMiss ();

		}

	}

	/// <summary>
	/// Kills in one call without touching health, launching the body straight up with a force of
	/// 800 whichever way it faces.
	/// </summary>
	public override void DyingByRockleeSkick (string direction)
	{
		StopAllCoroutines ();

		if (isDie) {
			return;
		}




		if (dropItemScript != null) {
			dropItemScript.GenItem ();
		}
		GetComponent<BossController> ().isDie = true;
		Spawner.instance.KillEnemy ();
		GameManagerTest.instance.IncreaseScore();
		gameObject.tag = "Dissapear";
		if (GetComponent<BossController> ().currentDirection == "right") {
			rig2D.AddForce(new Vector2(0, 800));			
		} else {
			rig2D.AddForce(new Vector2(0, 800));			

		}			
		ChangeToAction ();
		isDie = true;
		MoveListController.instance.ChangeToNormalWhenMiss ();

	}

	public override void DyingBySkill (string direction)
	{
		// Routes through Dying(direction), so it removes one health point like a normal hit.
		Dying(direction);
	}

	public override void DyingBySkill ()
	{
		StopAllCoroutines ();

		if (isDie) {
			return;
		}
		health--;
		if (health > 0) {
			StartCoroutine(enemyMove.PullBack());
		} 
		else
		{


			if (dropItemScript != null) {
				dropItemScript.GenItem ();
			}
			gameObject.tag = "Dissapear";
			isDie = true;
			GetComponent<BossController> ().isDie = true;
			GameManagerTest.instance.IncreaseScore();
			Spawner.instance.KillEnemy ();
			// Checks "left" instead of "right", but the result matches: facing left pushes right
			// by 300.
			if (GetComponent<BossController> ().currentDirection == "left") {
				rig2D.AddForce(new Vector2(300, 300));			
			} else {
				rig2D.AddForce(new Vector2(-300, 300));			

			}			
			ChangeToAction ();
			MoveListController.instance.ChangeToNormalWhenMiss ();

		}

	}

}
