/*
 * An empty MonoBehaviour with only a constructor, so attaching it adds no behaviour.
 */
using UnityEngine;

[System.Serializable]
public class ChartBoost : MonoBehaviour
{
	public ChartBoost()
	{
	}
}
