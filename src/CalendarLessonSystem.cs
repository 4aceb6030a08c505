/*
 * Runs a two-month calendar exercise using day-indexed mark arrays for November and December.
 * Start picks a random November day and locks it as blood. NotifyClick then toggles blood or egg
 * markers for the current pen, and CheckAnswers compares both months with a fixed pattern counted
 * from that day, turning the mistake count into one to three stars.
 */
using UnityEngine;

public class CalendarLessonSystem : MonoBehaviour
{
    public enum penType
    {
        normal, blood, egg
    }

    public GameObject bloodPrefab;
    public GameObject eggPrefab;
    public penType currentPen;

    private int startingDay;
    /// <summary>
    /// Indexed by day 1 to 30, with index 0 unused; the size leaves room for Start's loop up to 35.
    /// </summary>
    private penType[] nov = new penType[50];
    private penType[] dec = new penType[50];
    private GameObject[] novGO = new GameObject[50];
    private GameObject[] decGO = new GameObject[50];
    private bool notFirstFrame;

    public Animator borderAnim;

    public void SelectPen(string type)
    {
        // Any other string selects normal, and with the normal pen NotifyClick changes nothing.
        switch (type)
        {
            case "blood":
                currentPen = penType.blood;
                break;
            case "egg":
                currentPen = penType.egg;
                break;
            default:
                currentPen = penType.normal;
                break;
        }
    }

    public void CheckAnswers()
    {
        int mistakes = 0;

        int day = startingDay;
        // November days before the start must be unmarked; for example, startingDay 5 checks days
        // 1 to 4.
        for (int i = 1; i < day; i++)
        {
            if (nov[i] != penType.normal) mistakes++;
        }
        // startingDay is at most 19, so these seven blood days stay within November (ending by day
        // 25) without a wrap check.
        for (int i = 0; i < 7; i++)
        {
            if (nov[day] != penType.blood) mistakes++;
            day++;
        }

        // From here each seven-day block wraps past day 30 to December 1, and switchToDec stays
        // set. For example, startingDay 19 expects normal from Nov 26 to Dec 2, egg from Dec 3 to
        // 9, normal from 10 to 16 and blood from 17 to 23.
        bool switchToDec = false;
        for (int i = 0; i < 7; i++)
        {
            if (day > 30)
            {
                switchToDec = true;
                day = 1;
            }
            if (!switchToDec)
            {
                if (nov[day] != penType.normal) mistakes++;
            } else
            {
                if (dec[day] != penType.normal) mistakes++;
            }
            day++;
        }
        for (int i = 0; i < 7; i++)
        {
            if (day > 30)
            {
                switchToDec = true;
                day = 1;
            }
            if (!switchToDec)
            {
                if (nov[day] != penType.egg) mistakes++;
            }
            else
            {
                if (dec[day] != penType.egg) mistakes++;
            }
            day++;
        }
        for (int i = 1; i < 8; i++)
        {
            if (day > 30)
            {
                switchToDec = true;
                day = 1;
            }
            if (!switchToDec)
            {
                if (nov[day] != penType.normal) mistakes++;
            }
            else
            {
                if (dec[day] != penType.normal) mistakes++;
            }
            day++;
        }
        for (int i = 0; i < 7; i++)
        {
            if (day > 30)
            {
                switchToDec = true;
                day = 1;
            }
            if (!switchToDec)
            {
                if (nov[day] != penType.blood) mistakes++;
            }
            else
            {
                if (dec[day] != penType.blood) mistakes++;
            }
            day++;
        }
        // The earlier blocks always reach December (35 days from startingDay 1 end at Dec 5), so
        // this loop finishes December. With startingDay 1 to 19, every day of both months is
        // checked once.
        for (; day <= 30; day++)
        {
            if (dec[day] != penType.normal) mistakes++;
        }

        GetComponent<Animator>().Play("openComplete");

        int star;
        // Zero mistakes gives 3 stars, 1 to 5 gives 2, and 6 or more gives 1; for example, 3
        // mistakes schedules Star2.
        if (mistakes == 0)
        {
            star = 3;
        } else if (mistakes >= 1 && mistakes <= 5)
        {
            star = 2;
        } else
        {
            star = 1;
        }
        // Invoke looks methods up by name, so Star1 to Star3 must keep these names. The chosen one
        // runs one second after the completion animation starts.
        Invoke("Star" + star.ToString(), 1f);
    }

    public void Star1()
    {
        borderAnim.Play("starSpin 1");
    }

    public void Star2()
    {
        borderAnim.Play("starSpin 2");
    }

    public void Star3()
    {
        borderAnim.Play("starSpin 3");
    }

    public void NotifyClick(string month, int row, int col, GameObject buttonGO)
    {
        Debug.Log("RECIEVED CLICK : " + row + " " + col);
        // Cells are numbered row by row, seven per row, then shifted so that day 1 lands on each
        // month's first date cell. For example, nov row 1 col 4 gives 4 − 3 = 1, and dec row 1 col
        // 6 gives 6 − 5 = 1.
        int day = (row - 1) * 7 + col;
        
        switch (month)
        {
            case "nov":
                day = day - 3;
                break;
            case "dec":
                day = day - 5;
                break;
        }
        Debug.Log("test " + day);
        // && binds tighter than ||, so this skips blank cells outside 1 to 30 in either month and,
        // once Start has finished, the fixed November start day.
        if (day < 1 || day > 30 || day == startingDay && month == "nov" && notFirstFrame)
        {
            return;
        }
        Debug.Log("DAY : " + day);
        if (currentPen == penType.blood)
        {
            // Any month other than nov falls through to the December arrays.
            if (month == "nov")
            {
                // Clicking a mark made by the same pen clears it. A different mark is destroyed
                // and replaced by a new prefab, parented to the clicked cell and centred with a
                // zero anchoredPosition.
                if (nov[day] == penType.blood)
                {
                    nov[day] = penType.normal;
                    Destroy(novGO[day]);
                }
                else
                {
                    Destroy(novGO[day]);
                    nov[day] = penType.blood;
                    novGO[day] = Instantiate(bloodPrefab, buttonGO.transform);
                    novGO[day].GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
                }
            }
            else
            {
                if (dec[day] == penType.blood)
                {
                    dec[day] = penType.normal;
                    Destroy(decGO[day]);
                }
                else
                {
                    Destroy(decGO[day]);
                    dec[day] = penType.blood;
                    decGO[day] = Instantiate(bloodPrefab, buttonGO.transform);
                    decGO[day].GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
                }
            }
        } else if (currentPen == penType.egg)
        {
            if (month == "nov")
            {
                if (nov[day] == penType.egg)
                {
                    nov[day] = penType.normal;
                    Destroy(novGO[day]);
                }
                else
                {
                    Destroy(novGO[day]);
                    nov[day] = penType.egg;
                    novGO[day] = Instantiate(eggPrefab, buttonGO.transform);
                    novGO[day].GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
                }
            }
            else
            {
                if (dec[day] == penType.egg)
                {
                    dec[day] = penType.normal;
                    Destroy(decGO[day]);
                }
                else
                {
                    Destroy(decGO[day]);
                    dec[day] = penType.egg;
                    decGO[day] = Instantiate(eggPrefab, buttonGO.transform);
                    decGO[day].GetComponent<RectTransform>().anchoredPosition = Vector2.zero;
                }
            }
        }
    }

    void Start()
    {
        for (int i = 0; i <= 35; i++)
        {
            nov[i] = dec[i] = penType.normal;
        }  
        currentPen = penType.normal;
        startingDay = Random.Range(1, 20);
        // Inverts NotifyClick's November mapping; for example, startingDay 5 gives row 2 and col
        // 1, and (2 − 1) × 7 + 1 − 3 = 5.
        int row = (startingDay + 2) / 7 + 1;
        int col = ((startingDay + 3) - 1) % 7 + 1;
        // Marks the start day through the normal click path, then sets notFirstFrame so later
        // clicks cannot change it. The pen is left at normal until SelectPen is called.
        currentPen = penType.blood;
        // Requires children under this object named nov, then by row number, then by column
        // number.
        NotifyClick("nov", row, col, transform.Find("nov")
            .Find(row.ToString()).Find(col.ToString()).gameObject);
        notFirstFrame = true;
        currentPen = penType.normal;
    }

    void Update()
    {
        
    }
}
