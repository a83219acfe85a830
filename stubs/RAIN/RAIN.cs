// Stand-in for the RAIN behaviour-tree AI kit: the rig and its working memory, and the action base
// class that the tree calls. The behaviour tree itself is not rebuilt: the host calls an action's
// Start, Execute and Stop as the tree would.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace RAIN.Core
{
	/// <summary>The AI component of a character; its AI is never null.</summary>
	public class AIRig : MonoBehaviour
	{
		public AI AI = new AI();
	}

	public class AI
	{
		public WorkingMemory WorkingMemory = new WorkingMemory();
	}

	/// <summary>Items stored by name; a missing item reads as default(T).</summary>
	public class WorkingMemory
	{
		private readonly Dictionary<string, object> items = new Dictionary<string, object>();

		public T GetItem<T>(string name)
		{
			object value;
			return items.TryGetValue(name, out value) ? (T)value : default(T);
		}

		public void SetItem<T>(string name, T value)
		{
			items[name] = value;
		}
	}
}

namespace RAIN.Action
{
	using RAIN.Core;

	public enum ActionResult { SUCCESS, FAILURE, RUNNING }

	[AttributeUsage(AttributeTargets.Class)]
	public class RAINActionAttribute : Attribute
	{
	}

	public class RAINAction
	{
		public virtual void Start(AI ai)
		{
		}

		public virtual ActionResult Execute(AI ai)
		{
			return ActionResult.SUCCESS;
		}

		public virtual void Stop(AI ai)
		{
		}
	}
}

namespace RAIN.Entities { }
namespace RAIN.Entities.Aspects { }
namespace RAIN.Navigation { }
namespace RAIN.Representation { }
namespace RAIN.BehaviorTrees { }
namespace RAIN.Minds { }
namespace RAIN.Motion { }
namespace RAIN.Serialization { }
namespace RAIN.Utility { }
