/*
 * Decides whether a task's rule is met, returning 1 for a win, 3 for a loss and 2 to keep going.
 * Time rules compare the elapsed time with _value. Amount rules count the actors that are not in
 * the "died" state.
 */
using System;

namespace Assets.Scripts.MManager {
	[Serializable]
	public class MRule {
		public string _name;
		public float _value;
		public MReference.RuleType _type;
		private int count;

		public MRule()
		{

		}

		public int Update(float time, MTask task)
		{
			switch (_type)
			{
				case MReference.RuleType.TIME:
					if (time > _value)
					{
						return 3;
					}
					break;
				case MReference.RuleType.TIMEWIN:
					if (time > _value)
					{
						return 1;
					}
					break;
				case MReference.RuleType.AMOUNT:
					if (task._actors == null || task._actors.Count == 0)
					{
						break;
					}
					// Survivors are the total minus the dead: 5 actors with 3 dead leaves 2, which
					// meets a _value of 2 and returns 1.
					count = 0;
					for (int i = 0; i < task._actors.Count; i++)
					{
						if (String.Equals(((MActor)task._actors[i])._state, "died"))
						{
							count++;
						}
					}
					if (task._actors.Count - count <= _value)
					{
						return 1;
					}
					break;
				// Same survivor count as AMOUNT, but reaching the threshold is a loss.
				case MReference.RuleType.AMOUNTLOOSE:
					if (task._actors == null || task._actors.Count == 0)
					{
						break;
					}
					count = 0;
					for (int i = 0; i < task._actors.Count; i++)
					{
						if (String.Equals(((MActor)task._actors[i])._state, "died"))
						{
							count++;
						}
					}
					if (task._actors.Count - count <= _value)
					{
						return 3;
					}
					break;
				case MReference.RuleType.OBJECT:
					break;
			}
			return 2;
		}
	}
}
