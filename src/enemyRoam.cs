/*
 * A RAIN behavior-tree action that stores a route name under "path" in the AI's working memory on
 * start, then succeeds immediately. On scene indexes 1, 4 and 5 the route is always "move". In
 * every other scene, the smallest of ten static distances on Nearest picks the route.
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
public class enemyRoam : RAINAction
{
    public GameObject soldier = new GameObject();

    private string move;
    private float distance1;
    private float distance2;
    private float min;
    private AIRig agent;

	
	//Do any initialization here 
	public override void Start(AI ai)
	{
        if(Application.loadedLevel == 1 || Application.loadedLevel == 4 || Application.loadedLevel == 5)
        ai.WorkingMemory.SetItem<string>("path", "move");
        else
        {
          // The checks run in order, so ties go to the earliest match: if dis2 and dis5 both equal
          // the minimum, RoofMove2 is stored.
          min = Mathf.Min(Nearest.dis1, Nearest.dis2, Nearest.dis3, Nearest.dis4, Nearest.dis5, Nearest.dis6, Nearest.dis7, Nearest.dis8, Nearest.dis9, Nearest.dis10);
        if( min == Nearest.dis1){
            ai.WorkingMemory.SetItem<string>("path", "RoofMove1");
        }
        else if (min == Nearest.dis2)
        {
            ai.WorkingMemory.SetItem<string>("path", "RoofMove2");
        }
        else if (min == Nearest.dis3)
        {
            ai.WorkingMemory.SetItem<string>("path", "RoofMove3");
        }

        else if (min == Nearest.dis4)
        {
            ai.WorkingMemory.SetItem<string>("path", "RoofMove4");
        }

        else if (min == Nearest.dis5)
        {
            ai.WorkingMemory.SetItem<string>("path", "RoofMove5");
        }
        else if (min == Nearest.dis6)
        {
            ai.WorkingMemory.SetItem<string>("path", "RoofMove6");
        }
        else if (min == Nearest.dis7)
        {
            ai.WorkingMemory.SetItem<string>("path", "RoofMove7");
        }

        else if (min == Nearest.dis8)
        {
            // The eighth distance reuses the "move" route from the fixed scenes.
            ai.WorkingMemory.SetItem<string>("path", "move");
        }
        else if (min == Nearest.dis9)
        {
            ai.WorkingMemory.SetItem<string>("path", "IdleP1");
        }
        else if (min == Nearest.dis10)
        {
            ai.WorkingMemory.SetItem<string>("path", "IdleP2");
        }
        }
		
		base.Start(ai);
	}
	
	/// <summary>
	/// No per-tick work happens here; the route is chosen only in Start.
	/// </summary>
	public override ActionResult Execute(AI ai)
	{
		
		return ActionResult.SUCCESS;
	}
		
	//Clean up here
	public override void Stop(AI ai)
	{
		base.Stop(ai);
	}
}
