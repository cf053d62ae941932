using UnityEngine;

public class MironoCustomEvent : MonoBehaviour {
	public delegate void CustomEvent(GameObject gm); 
	private static CustomEvent mx;
	public static event CustomEvent onSomeBodyMoving 
	{
		add{
			CustomEvent tm, naooo;
			naooo = mx;
			// Retry until mx was unchanged between read and swap, so concurrent subscribers are
			// never lost; Combine returns a new delegate rather than altering mx.
			do{
				tm = naooo;
				naooo = System.Threading.Interlocked.CompareExchange<CustomEvent>(ref mx, (CustomEvent)System.Delegate.Combine(tm, value), naooo);
			}while((object)naooo!=(object)tm);
		}
		remove{
			CustomEvent tm, naooo;
			naooo = mx;
			do{
				tm = naooo;
				naooo = System.Threading.Interlocked.CompareExchange<CustomEvent>(ref mx, (CustomEvent)System.Delegate.Remove(tm, value), naooo);
			}while((object)naooo!=(object)tm);
		}
	}
	public static void tellIamMoving(GameObject gmm)
	{
		if(mx != null)
		{
			mx(gmm);
		}
	}
}
