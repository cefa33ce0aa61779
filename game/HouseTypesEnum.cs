/*
 * Lists three house sizes, ordered from big to small.
 */
using UnityEngine;

public enum HouseTypesEnum
{
	BigHouse,
	MedHouse,
	SmallHouse
}
