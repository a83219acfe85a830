/*
 * A RAIN behavior-tree action that calls AttackToggle on a muzzle object stored in the AI's
 * working memory. It reports success on every execution.
 */
using UnityEngine;
using RAIN.Action;
using RAIN.Core;
using RAIN.Entities;
using RAIN.Entities.Aspects;
using RAIN.Navigation;
using RAIN.Representation;
 using RAIN.BehaviorTrees;
using RAIN.Minds;
using RAIN.Motion;
using RAIN.Serialization;
using RAIN.Utility;
[RAINAction]
public class EnemyAttack : RAINAction
{

    private GameObject Muzz;


	
	//Do any initialization here
	public override void Start(AI ai)
	{
        // Read once in Start, so every Execute of this run uses the same muzzle.
        Muzz = ai.WorkingMemory.GetItem<GameObject>("muzzle");
		base.Start(ai);
	}
	
	public override ActionResult Execute(AI ai)
	{
         Muzz.GetComponent<Attacking>().AttackToggle();
   
		return ActionResult.SUCCESS;
	}

    


		
	//Clean up here
	public override void Stop(AI ai)
	{
		base.Stop(ai);
	}
}
