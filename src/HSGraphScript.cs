/*
 * Plots saved high scores as points on a graph. On the first Update it instantiates one graphPoint
 * per entry in allScores and places it by CalculatePoint. CalculatePoint spreads dates from
 * earliest to latest across 0 to 1 and divides the score by highestScore. allDates must hold at
 * least as many entries as allScores, written MM/DD/YYYY.
 */
using UnityEngine;
using System.Collections.Generic;

public class HSGraphScript : MonoBehaviour {

    public GameObject graphObj;
    public GameObject graphPoint;

    public List <int> allScores = new List<int> ();
    public List <string> allDates = new List<string> ();
    int highestScore;
    string startDate;
    string endDate;

    Vector2 coordinates;

    float xDiff;


    int month;
    int day;
    int year;

    float dateData;
    bool firstGo = false;

    HighScoreScript highScore;
	// Use this for initialization
	void Start () {
        highestScore = 10;
        graphObj.transform.position = new Vector3(-28,0,-1);
        firstGo=false;

	}
	
	// Update is called once per frame
	void Update () {
        if (firstGo == false)
        {
            DrawGraph();
            firstGo = true;
        }
	}

    public void DrawGraph()
    {
        for (int x = 0; x < allScores.Count; x ++)
        {
            GameObject point = Instantiate(graphPoint);
            // Maps the normalized point onto the graph: x runs from -32.75 to -23, and y rises
            // from -4 at 4 units per 1.0, so a score of 5 with highestScore 10 gives y = -2.
            point.transform.position = new Vector3(-32.75f + CalculatePoint(allDates[x], allScores[x]).x * 9.75f, -4 +CalculatePoint (allDates[x] , allScores[x]).y * 4f , -1);
        }

    }

    public Vector2 CalculatePoint (string currDate, int currScore)
    {
        //the first and the last date
        startDate = currDate;
        endDate = currDate;
        for (int x = 0; x < allDates.Count; x ++)
        {
            if (allDates [x] != null)
            {
                if (GetDateData (allDates [x]) < GetDateData (startDate))
                    startDate = allDates [x];
                if (GetDateData (allDates [x]) > GetDateData (endDate))
                    endDate= allDates [x];

          

            }
        }

        //Calculate difference between startDate and endDate;

        xDiff = GetDateData (endDate) - GetDateData (startDate);
        // If every date is equal, the span is zero and the point sits at x = 0 instead of dividing
        // by zero.
        coordinates.x = xDiff == 0 ? 0 : (GetDateData (currDate) - GetDateData (startDate)) / xDiff;
        coordinates.y = (float)currScore / highestScore ;
        return (coordinates);
    }

    public float GetDateData (string date)
    {
        //days of a date written MM/DD/YYYY, counting 31 to a month and 372 to a year
        dateData = int.Parse (date.Substring (6, 4)) * 372 + int.Parse (date.Substring (0, 2)) * 31 + int.Parse (date.Substring (3, 2));
        return dateData;
    }

    public int GetMonth (string date)
    {
        month = (date [0] + date [1]);
        return month;
    }

    public int GetDay (string date)
    {
        day = ( date [2] + date [3]);
        return day;
    }

    public int GetYear (string date)
    {
        year = ( date [4] + date [5] + date [6] + date [7]);
        return year;
    }
}
