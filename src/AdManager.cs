/*
 * Declares three enums: a top-or-bottom position, an account choice, and a 2D-or-3D game type.
 */
using UnityEngine;

public enum AMPosition{
	Top,
	Bottom
}
public enum AccountName{
	JalvaNex,
	GarleTec,
	BrameFen,
	TalriZa,
	BrataLio,
	SelvaLin,
	RenbeBex
}
public enum GameType{
	Game3D,
	Game2D
}
