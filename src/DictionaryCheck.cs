/*
 * Loads 26 word lists from text assets in Resources at startup, one per starting letter, and
 * answers lookups against them. Start reads each asset line by line into its own list, so each
 * line becomes one entry exactly as written. IsItAWord picks the list by the word's first
 * character and runs List.BinarySearch on it. It stores the result in the public index field as
 * well as returning it. Lookups depend on Start having run first; before that every list is empty
 * and every search comes back negative.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;

public class DictionaryCheck : MonoBehaviour
{
	public int index; //result of the last word check: the word's position in its list, negative if not found
	
    /// <summary>
    /// inText holds the current line while loading, and reader is replaced with a fresh
    /// StringReader for each asset, so both only matter inside Start.
    /// </summary>
    private string inText;
	/// <summary>
	/// Each IsItAWord call sets this to the first character of the word being checked, and it
	/// carries nothing between calls.
	/// </summary>
	char firstLetWordPoten;
	private StringReader reader;
	/// <summary>
	/// Each list keeps file order, because lines are appended as read and never sorted.
	/// BinarySearch in IsItAWord gives correct answers only if the asset is already sorted under
	/// the default string comparer.
	/// </summary>
	List<string> aWordsDict = new List<string>();
	List<string> bWordsDict = new List<string>();
	List<string> cWordsDict = new List<string>();
	List<string> dWordsDict = new List<string>();
	List<string> eWordsDict = new List<string>();
	List<string> fWordsDict = new List<string>();
	List<string> gWordsDict = new List<string>();
	List<string> hWordsDict = new List<string>();
	List<string> iWordsDict = new List<string>();
	List<string> jWordsDict = new List<string>();
	List<string> kWordsDict = new List<string>();
	List<string> lWordsDict = new List<string>();
	List<string> mWordsDict = new List<string>();
	List<string> nWordsDict = new List<string>();
	List<string> oWordsDict = new List<string>();
	List<string> pWordsDict = new List<string>();
	List<string> qWordsDict = new List<string>();
	List<string> rWordsDict = new List<string>();
	List<string> sWordsDict = new List<string>();
	List<string> tWordsDict = new List<string>();
	List<string> uWordsDict = new List<string>();
	List<string> vWordsDict = new List<string>();
	List<string> wWordsDict = new List<string>();
	List<string> xWordsDict = new List<string>();
	List<string> yWordsDict = new List<string>();
	List<string> zWordsDict = new List<string>();




    // Start is called before the first frame update
    void Start()
    {
       //Load texts and parcel each word into it's own list according to starting letter
		//This is how it's located in dictionaries
		//based off how binary search works to instead be a binary options
		//this requires minimal sifting of words each time as we already know we are on one of 26 
		//possible lists rather than one of an entire, combined list
		
		//there's a lot of words in the dictionary we won't plausibly have enough time to get to
		TextAsset txta = (TextAsset)Resources.Load("A Words", typeof(TextAsset));
		// Resources.Load returns null when no asset with the given name exists under a Resources
		// folder. Reading .text below then throws, which ends Start before the later lists are
		// filled.
		TextAsset txtb = (TextAsset)Resources.Load("B Words", typeof(TextAsset));
		TextAsset txtc = (TextAsset)Resources.Load("C Words", typeof(TextAsset));
		TextAsset txtd = (TextAsset)Resources.Load("D Words", typeof(TextAsset));
		TextAsset txte = (TextAsset)Resources.Load("E Words", typeof(TextAsset));
		TextAsset txtf = (TextAsset)Resources.Load("F Words", typeof(TextAsset));
		TextAsset txtg = (TextAsset)Resources.Load("G Words", typeof(TextAsset));
		TextAsset txth = (TextAsset)Resources.Load("H Words", typeof(TextAsset));
		TextAsset txti = (TextAsset)Resources.Load("I Words", typeof(TextAsset));
		TextAsset txtj = (TextAsset)Resources.Load("J Words", typeof(TextAsset));
		TextAsset txtk = (TextAsset)Resources.Load("K Words", typeof(TextAsset));
		TextAsset txtl = (TextAsset)Resources.Load("L Words", typeof(TextAsset));
		TextAsset txtm = (TextAsset)Resources.Load("M Words", typeof(TextAsset));
		TextAsset txtn = (TextAsset)Resources.Load("N Words", typeof(TextAsset));
		TextAsset txto = (TextAsset)Resources.Load("O Words", typeof(TextAsset));
		TextAsset txtp = (TextAsset)Resources.Load("P Words", typeof(TextAsset));
		TextAsset txtq = (TextAsset)Resources.Load("Q Words", typeof(TextAsset));
		TextAsset txtr = (TextAsset)Resources.Load("R Words", typeof(TextAsset));
		TextAsset txts = (TextAsset)Resources.Load("S Words", typeof(TextAsset));
		TextAsset txtt = (TextAsset)Resources.Load("T Words", typeof(TextAsset));
		TextAsset txtu = (TextAsset)Resources.Load("U Words", typeof(TextAsset));
		TextAsset txtv = (TextAsset)Resources.Load("V Words", typeof(TextAsset));
		TextAsset txtw = (TextAsset)Resources.Load("W Words", typeof(TextAsset));
		TextAsset txtx = (TextAsset)Resources.Load("X Words", typeof(TextAsset));
		TextAsset txty = (TextAsset)Resources.Load("Y Words", typeof(TextAsset));
		TextAsset txtz = (TextAsset)Resources.Load("Z Words", typeof(TextAsset));		


		// StringReader.ReadLine splits on \n, \r and \r\n and drops the terminator, so either line
		// ending gives the same entries. A blank line becomes an empty-string entry.
		reader = new StringReader (txta.text);

		// ReadLine returns null only at the end of the text, which ends the loop. For example,
		// "cab\ncat\ncow\n" gives exactly three entries, with no empty one after the final
		// newline.
		while ((inText = reader.ReadLine()) != null) {
			aWordsDict.Add (inText);
		}
		
		reader = new StringReader (txtb.text);

		while ((inText = reader.ReadLine()) != null) {
			bWordsDict.Add (inText);
		}
		
		reader = new StringReader (txtc.text);

		while ((inText = reader.ReadLine()) != null) {
			cWordsDict.Add (inText);
		}
		
		reader = new StringReader (txtd.text);

		while ((inText = reader.ReadLine()) != null) {
			dWordsDict.Add (inText);
		}
		
		reader = new StringReader (txte.text);

		while ((inText = reader.ReadLine()) != null) {
			eWordsDict.Add (inText);
		}
		
		reader = new StringReader (txtf.text);

		while ((inText = reader.ReadLine()) != null) {
			fWordsDict.Add (inText);
		}
		
		reader = new StringReader (txtg.text);

		while ((inText = reader.ReadLine()) != null) {
			gWordsDict.Add (inText);
		}
		
		reader = new StringReader (txth.text);

		while ((inText = reader.ReadLine()) != null) {
			hWordsDict.Add (inText);
		}
		
		reader = new StringReader (txti.text);

		while ((inText = reader.ReadLine()) != null) {
			iWordsDict.Add (inText);
		}
		
		reader = new StringReader (txtj.text);

		while ((inText = reader.ReadLine()) != null) {
			jWordsDict.Add (inText);
		}
		
		reader = new StringReader (txtk.text);

		while ((inText = reader.ReadLine()) != null) {
			kWordsDict.Add (inText);
		}
		
		reader = new StringReader (txtl.text);

		while ((inText = reader.ReadLine()) != null) {
			lWordsDict.Add (inText);
		}
		
		reader = new StringReader (txtm.text);

		while ((inText = reader.ReadLine()) != null) {
			mWordsDict.Add (inText);
		}
		
		reader = new StringReader (txtn.text);

		while ((inText = reader.ReadLine()) != null) {
			nWordsDict.Add (inText);
		}
		
		reader = new StringReader (txto.text);

		while ((inText = reader.ReadLine()) != null) {
			oWordsDict.Add (inText);
		}
		
		reader = new StringReader (txtp.text);

		while ((inText = reader.ReadLine()) != null) {
			pWordsDict.Add (inText);
		}
		
		reader = new StringReader (txtq.text);

		while ((inText = reader.ReadLine()) != null) {
			qWordsDict.Add (inText);
		}
		
		reader = new StringReader (txtr.text);

		while ((inText = reader.ReadLine()) != null) {
			rWordsDict.Add (inText);
		}
		
		reader = new StringReader (txts.text);

		while ((inText = reader.ReadLine()) != null) {
			sWordsDict.Add (inText);
		}
		
		reader = new StringReader (txtt.text);

		while ((inText = reader.ReadLine()) != null) {
			tWordsDict.Add (inText);
		}
		
		reader = new StringReader (txtu.text);

		while ((inText = reader.ReadLine()) != null) {
			uWordsDict.Add (inText);
		}
		
		reader = new StringReader (txtv.text);

		while ((inText = reader.ReadLine()) != null) {
			vWordsDict.Add (inText);
		}
		
		reader = new StringReader (txtw.text);

		while ((inText = reader.ReadLine()) != null) {
			wWordsDict.Add (inText);
		}
		
		reader = new StringReader (txtx.text);

		while ((inText = reader.ReadLine()) != null) {
			xWordsDict.Add (inText);
		}
		
		reader = new StringReader (txty.text);

		while ((inText = reader.ReadLine()) != null) {
			yWordsDict.Add (inText);
		}
		
		// Z is the last asset read, and once this loop ends all 26 lists are filled for IsItAWord.
		reader = new StringReader (txtz.text);

		while ((inText = reader.ReadLine()) != null) {
			zWordsDict.Add (inText);
		}
		


		
		
		
    }

    // Update is called once per frame
    void Update()
    {
        
    }
	/// <summary>
	/// The word must be non-null and non-empty, because wordPoten[0] throws otherwise. Only the
	/// first character chooses the list, and the match is exact, so the casing must agree with the
	/// file's entries.
	/// </summary>
	public int IsItAWord(string wordPoten) //takes a string and finds if it is or isn't a word. Returns its index in the list if it is, a negative value if not, 0 for an unknown starting letter
	{
		//determine starting letter to prime the search in the right list
			firstLetWordPoten = wordPoten[0];
			// Only lowercase 'a' through 'z' select a list. An uppercase first letter, a digit or
			// any other symbol falls to default.
			switch (firstLetWordPoten)
			{
			case 'a':
				// BinarySearch returns the index of the match, or else the bitwise complement of
				// where the word would be inserted. With a list of cab, cat, cow, searching cat
				// gives 1 and searching car gives ~1 = -2; an empty list gives -1.
				index = aWordsDict.BinarySearch(wordPoten);
				break;
			
			case 'b':
				index = bWordsDict.BinarySearch(wordPoten);
				break;
			
			case 'c':
				index = cWordsDict.BinarySearch(wordPoten);
				break;
			
			case 'd':
				index = dWordsDict.BinarySearch(wordPoten);
				break;
			
			case 'e':
				index = eWordsDict.BinarySearch(wordPoten);
				break;
			
			case 'f':
				index = fWordsDict.BinarySearch(wordPoten);
				break;
			
			case 'g':
				index = gWordsDict.BinarySearch(wordPoten);
				break;
			
			case 'h':
				index = hWordsDict.BinarySearch(wordPoten);
				break;
			
			case 'i':
				index = iWordsDict.BinarySearch(wordPoten);
				break;
			
			case 'j':
				index = jWordsDict.BinarySearch(wordPoten);
				break;
			
			case 'k':
				index = kWordsDict.BinarySearch(wordPoten);
				break;
			
			case 'l':
				index = lWordsDict.BinarySearch(wordPoten);
				break;
			
			case 'm':
				index = mWordsDict.BinarySearch(wordPoten);
				break;
			
			case 'n':
				index = nWordsDict.BinarySearch(wordPoten);
				break;
			
			case 'o':
				index = oWordsDict.BinarySearch(wordPoten);
				break;
			
			case 'p':
				index = pWordsDict.BinarySearch(wordPoten);
				break;
			
			case 'q':
				index = qWordsDict.BinarySearch(wordPoten);
				break;
			
			case 'r':
				index = rWordsDict.BinarySearch(wordPoten);
				break;
			
			case 's':
				index = sWordsDict.BinarySearch(wordPoten);
				break;
			
			case 't':
				index = tWordsDict.BinarySearch(wordPoten);
				break;
			
			case 'u':
				index = uWordsDict.BinarySearch(wordPoten);
				break;
			
			case 'v':
				index = vWordsDict.BinarySearch(wordPoten);
				break;
			
			case 'w':
				index = wWordsDict.BinarySearch(wordPoten);
				break;
			
			case 'x':
				index = xWordsDict.BinarySearch(wordPoten);
				break;
			
			case 'y':
				index = yWordsDict.BinarySearch(wordPoten);
				break;
			
			case 'z':
				index = zWordsDict.BinarySearch(wordPoten);
				break;
			
			default:
				// Here 0 is set without any search, and it is the same value that a match on a
				// list's first entry returns.
				index = 0;
				break;
				
			}
			// The result also stays in the public index field until the next call overwrites it.
			return index;
	}
}
