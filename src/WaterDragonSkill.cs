/*
 * Spawns the water dragon projectile and plays the skill's sounds. Start caches the animator,
 * rigidbody, facing component and several singletons, and GenDragon reads the current facing so
 * the projectile travels the way the player looks.
 */
using UnityEngine;

public class WaterDragonSkill : Skill1
{
    private DirectionControl directionControl;
    public GameObject waterDragon;
    public Transform waterDragonPoint;
    private AttackScript attackControl;
    private ThrowScript throwScript;
    private ControllerUseSkill controllerUseSkill;

    // Use this for initialization
    void Start()
    {
        animator = this.GetComponent<Animator>();
        rig2D = this.GetComponent<Rigidbody2D>();
        attackControl = AttackScript.Instance;
        throwScript = ThrowScript.Instance;
        directionControl = this.GetComponent<DirectionControl>();
        controllerUseSkill = ControllerUseSkill.Instance;
    }


    public void GenDragon()
    {
        SoundManager.Instance.MakeWaterSound();
        // Any facing other than "left", including null, gives the projectile "right". In both
        // cases it spawns at waterDragonPoint with the player's rotation.
        if (directionControl.currentDirection == "left")
        {
            GameObject tmpGameObject = (GameObject)Instantiate(waterDragon, waterDragonPoint.position, gameObject.transform.rotation);
            tmpGameObject.GetComponent<ItemScript>().direction = "left";
        }
        else
        {
            GameObject tmpGameObject = (GameObject)Instantiate(waterDragon, waterDragonPoint.position, gameObject.transform.rotation);
            tmpGameObject.GetComponent<ItemScript>().direction = "right";
        }
    }
    public void MakeHandSealSound()
    {
        SoundManager.Instance.MakeHandSealSound();
    }
}
