/*
 * Seven alignment values: None, the four corners, and middle top and bottom.
 */
using UnityEngine;

public enum Alignment {
	None,
	LeftTop,
	RightTop,
	LeftBot,
	RightBot,
	MiddleTop,
	MiddleBot
};
