// Stand-in for NGUI's UILabel (not NGUI's code): a label that only holds its text.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}
