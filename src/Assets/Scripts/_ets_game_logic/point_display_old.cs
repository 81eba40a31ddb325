/*
 * Shows the fragment counter through the GUIText component, setting the font size once and then
 * reapplying the offset and a two-line label every frame.
 */
using System;
using UnityEngine;

[System.Serializable]
public class point_display_old : MonoBehaviour
{
	[NonSerialized]
	public static int all_fragments;
	
	public int font_size = 20;
	public int offset_x = -150;
	public int offset_y = 100;
	
	
	public virtual void  Start (){
		guiText.fontSize = font_size;
	}
	
	public virtual void  Update (){
		guiText.pixelOffset = new Vector2(offset_x, offset_y);
		
		guiText.text = "Fragments found:" + "\n";
		// Appends to the header set above, giving for example "Fragments found:\n3/10".
		guiText.text += level_changer.actual_score.ToString() + "/" + all_fragments.ToString();
	}
}
