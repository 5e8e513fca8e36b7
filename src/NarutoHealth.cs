/*
 * Both death overloads spend the kyubi defend skill instead when its button allows it, absorbing
 * the hit; only otherwise does the base Health death run.
 */
using UnityEngine;

public class NarutoHealth : Health {

	public ButtonSkill2Side kyubiDefendButton;
	public NarutoDefend narutoDefend;

	public override void Dying (string direction, float xForce, float yForce)
	{
		if (kyubiDefendButton.CanUseSkill ()) {
			kyubiDefendButton.UseSkill();		
				}else {

			base.Dying (direction, xForce, yForce);
				}
	}
	public override void Dying (string direction)
	{
		if (kyubiDefendButton.CanUseSkill ()) {
			kyubiDefendButton.UseSkill();
				} else {
			base.Dying (direction);
				}
	}
}
