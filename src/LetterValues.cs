/*
 * Sets a tile's lowercase letter and point value once in Start, based on its GameObject name. The
 * name must be exactly a prefab name followed by "(Clone)", as Instantiate names its copies. Any
 * other name, such as a renamed tile or one placed directly in the scene, falls through to the
 * default of a space with value 0. The "exclaim" tile also has value 0 but keeps "exclaim" as its
 * letter. Because the values are set in Start, code reading value before this object's first Start
 * sees 0.
 */
using UnityEngine;

public class LetterValues : MonoBehaviour {
	public string letter;
	public int value = 0;
	public bool selected;
	public bool isDropping;
	// Use this for initialization
	void Start () {
		isDropping = false;
		letter = " ";
		value = 0;
		// Example: "Q(Clone)" gives letter "q" and value 10, while a plain "Q" without the suffix
		// gives " " and 0.
		switch(gameObject.name)
		{
			case "A(Clone)": letter = "a";
							 value = 1;
							 break;
			case "B(Clone)": letter = "b";
							 value = 3;
							 break;
			case "C(Clone)": letter = "c";
							 value = 3;
							 break;
			case "D(Clone)": letter = "d";
							 value = 2;
							 break;
			case "E(Clone)": letter = "e";
							 value = 1;
							 break;
			case "F(Clone)": letter = "f";
							 value = 4;
							 break;
			case "G(Clone)": letter = "g";
							 value = 2;
							 break;
			case "H(Clone)": letter = "h";
							 value = 4;
							 break;
			case "I(Clone)": letter = "i";
							 value = 1;
							 break;
			case "J(Clone)": letter = "j";
							 value = 8;
							 break;
			case "K(Clone)": letter = "k";
							 value = 5;
							 break;
			case "L(Clone)": letter = "l";
							 value = 1;
							 break;
			case "M(Clone)": letter = "m";
							 value = 3;
							 break;
			case "N(Clone)": letter = "n";
							 value = 1;
							 break;
			case "O(Clone)": letter = "o";
							 value = 1;
							 break;
			case "P(Clone)": letter = "p";
							 value = 3;
							 break;
			case "Q(Clone)": letter = "q";
							 value = 10;
							 break;
			case "R(Clone)": letter = "r";
							 value = 1;
							 break;
			case "S(Clone)": letter = "s";
							 value = 1;
							 break;
			case "T(Clone)": letter = "t";
							 value = 1;
							 break;
			case "U(Clone)": letter = "u";
							 value = 1;
							 break;
			case "V(Clone)": letter = "v";
							 value = 4;
							 break;
			case "W(Clone)": letter = "w";
							 value = 4;
							 break;
			case "X(Clone)": letter = "x";
							 value = 8;
							 break;
			case "Y(Clone)": letter = "y";
							 value = 4;
							 break;
			case "Z(Clone)": letter = "z";
							 value = 10;
							 break;
			case "exclaim(Clone)": letter = "exclaim";
								  value = 0;
								  break;
			default: letter = " ";
					 value = 0;
					 break;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
