using UnityEngine;

public class MironoCustomEvent : MonoBehaviour {
	public delegate void CustomEvent(GameObject movingObject); 
	private static CustomEvent movingHandlers;
	public static event CustomEvent onSomeBodyMoving 
	{
		add{
			CustomEvent expected, current;
			current = movingHandlers;
			// Retry until movingHandlers was unchanged between read and swap, so concurrent
			// subscribers are never lost; Combine returns a new delegate rather than altering it.
			do{
				expected = current;
				current = System.Threading.Interlocked.CompareExchange<CustomEvent>(ref movingHandlers, (CustomEvent)System.Delegate.Combine(expected, value), current);
			}while((object)current!=(object)expected);
		}
		remove{
			CustomEvent expected, current;
			current = movingHandlers;
			do{
				expected = current;
				current = System.Threading.Interlocked.CompareExchange<CustomEvent>(ref movingHandlers, (CustomEvent)System.Delegate.Remove(expected, value), current);
			}while((object)current!=(object)expected);
		}
	}
	public static void tellIamMoving(GameObject movingObject)
	{
		if(movingHandlers != null)
		{
			movingHandlers(movingObject);
		}
	}
}
