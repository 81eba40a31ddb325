/*
 * Shows death_counter in this TextMesh once it reaches six; below that the text stays unchanged.
 */
using System;
using UnityEngine;
using PreviewLabs;

[System.Serializable]
public class point_display_death : MonoBehaviour
{
	public virtual void  Update (){
		if (level_changer.death_counter >= 6)
			(GetComponent(typeof(TextMesh)) as TextMesh).text = "      " + level_changer.death_counter.ToString();
	}
	
}
