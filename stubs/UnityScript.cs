// Stand-in for the UnityScript runtime (UnityScript.Lang): its Array, a growable list.
namespace UnityScript.Lang
{
	public class Array : System.Collections.ArrayList { }
}
