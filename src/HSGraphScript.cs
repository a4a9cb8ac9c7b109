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
            point.transform.position = new Vector3(-32.75f + CalculatePoint(allDates[x], allScores[x]).x * 9.75f, -4 +CalculatePoint (allDates[x] , allScores[x]).y * 4f , -1);
        }

    }

    public Vector2 CalculatePoint (string currDate, int currScore)
    {
        for (int x = 0; x < allDates.Count - 1; x ++)
        {
            if (allDates [x] != null && allDates [x + 1] != null)
            {
                if (GetDateData (allDates [x]) < GetDateData (allDates [x + 1]))
                    startDate = allDates [x];
                if (GetDateData (allDates [x]) > GetDateData (allDates [x + 1]))
                    endDate= allDates [x];

          

            }
        }

        //Calculate difference between startDate and endDate;

        xDiff = GetDateData (endDate) - GetDateData (startDate);
        coordinates.x = GetDateData (currDate) / GetDateData (endDate);
        coordinates.y = (float)currScore / highestScore ;
        return (coordinates);
    }

    public float GetDateData (string date)
    {
        dateData = (date [0] + date[1])*(date[3] + date[4]) + (date[6] + date[7] + date[8] + date[9]);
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
