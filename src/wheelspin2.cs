/*
 * Keeps tickets and token counts in memory only, starting at 9 tickets and zero tokens each time
 * the object is created, since nothing is loaded or saved. Spin and Spin2 pay one or five tickets,
 * draw one of eight outcomes and add tokens or tickets. Update writes both token counts, the
 * tickets and the last outcome (0 before any spin) into four labels every frame.
 */
using System;

using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class wheelspin2 : MonoBehaviour
{
    public Animator wheel1;
    private int ran, money;
    public int PlayerToken, CountryToken;
    public Text ResultText, PlayerTokenText, CountryTokenText,TicketCountText;
    private int tickets = 9;

    // Start is called before the first frame update
    void Start()
    {
           
    }

    // Update is called once per frame
    void Update()
    {
        PlayerTokenText.text = "PlayerToken" + PlayerToken.ToString();
        CountryTokenText.text = "CountryToken" + CountryToken.ToString();
        ResultText.text = ran.ToString();
        TicketCountText.text = tickets.ToString();
    }
    /// <summary>
    /// Random.Range(1, 9) returns 1 to 8. Outcomes 1 and 7 add 2 PlayerToken, 2 adds 4 CountryToken
    /// and 8 adds 1. Outcomes 4 and 6 add a ticket, and 3 and 5 add nothing.
    /// </summary>
    public void Spin()
    {    
        if(tickets>=1)
        {
        tickets=tickets -1;
            ran = UnityEngine.Random.Range(1, 9);
            if (ran == 1)
            {
                wheel1.Play("1");
                PlayerToken = PlayerToken + 2;
            }
            if (ran == 2)
            {
                wheel1.Play("2");
                CountryToken = CountryToken + 4;
            }
            if (ran == 3)
            {
                wheel1.Play("3");
            }
            if (ran == 4)
            {
                wheel1.Play("4");
                tickets = tickets + 1;
            }
            if (ran == 5)
            {
                wheel1.Play("5");
            }
            if (ran == 6)
            {
                wheel1.Play("6");
                tickets = tickets + 1;
            }
            if (ran == 7)
            {
                wheel1.Play("7");
                PlayerToken = PlayerToken + 2;
            }
            if (ran == 8)
            {
                wheel1.Play("8");
                CountryToken = CountryToken + 1;
            }
        }
        // Checked after the spin, so spending the last ticket also logs the message unless the
        // outcome returns a ticket. For example, 1 ticket and outcome 3 leave 0 and log it.
        if (tickets == 0)
        {
            Debug.Log("You Need Atleast 1 Ticket To Spin Wheel Poah!");
        }
    }
    /// <summary>
    /// Costs five tickets. Outcome 1 adds 8 PlayerToken and 7 adds 2. Outcomes 2, 3 and 8 add 9, 5
    /// and 1 CountryToken. Outcomes 4 and 6 add 6 and 1 tickets, and 5 adds nothing. Below five
    /// tickets nothing happens.
    /// </summary>
    public void Spin2()
    {    
        if(tickets>=5)
        {
        tickets=tickets -5;
            ran = UnityEngine.Random.Range(1, 9);
            if (ran == 1)
            {
                wheel1.Play("1");
                PlayerToken = PlayerToken + 8;
            }
            if (ran == 2)
            {
                wheel1.Play("2");
                CountryToken = CountryToken + 9;
            }
            if (ran == 3)
            {
                wheel1.Play("3");
                CountryToken = CountryToken + 5;
            }
            if (ran == 4)
            {
                wheel1.Play("4");
                tickets = tickets + 6;
            }
            if (ran == 5)
            {
                wheel1.Play("5");
            }
            if (ran == 6)
            {
                wheel1.Play("6");
                tickets = tickets + 1;
            }
            if (ran == 7)
            {
                wheel1.Play("7");
                PlayerToken = PlayerToken + 2;
            }
            if (ran == 8)
            {
                wheel1.Play("8");
                CountryToken = CountryToken + 1;
            }
        }

        
        }
    }
