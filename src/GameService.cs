/*
 * Persistent singleton for online services: the first instance survives scene loads and later
 * copies destroy themselves. CheckConnection tests internet access by fetching the start of a
 * fixed web page and looking for a marker string in it.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using UnityEngine;

public class GameService : MonoBehaviour
{
    public static GameService Instance;

    public int hiScore = 100;
    private string leaderBoardIdNoHack = "LeaderBoard2.0";

    void Awake()
    {
        // Only the first Awake keeps its object; a second instance from a reloaded scene destroys
        // its own object.
        if (Instance == null) {
            Instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else if (this != Instance) {
            Destroy(gameObject);
        }
    }
    
    public void ManualConnect()
    {
    }

    public bool HasConnected()
    {
        return false;
    }

    public void ShowLeaderBoard()
    {
    }

    public void SubmitScore()
    {

    }

    void OnPlayerConnected()
    {
       
    }

    void OnPlayerDisconnected()
    {
       
    }
    public bool CheckConnection()
    {
        // Blocks the calling thread until the request finishes or fails.
        string htmlText = GetHtmlFromUri("http://google.com");
        if (htmlText == string.Empty)
        {
            return false;
        }
        else if (!htmlText.Contains("schema.org/WebPage"))
        {
            return false;
        }
        else
        {
            return true;
        }

    }

    public string GetHtmlFromUri(string resource)
    {
        string html = string.Empty;
        HttpWebRequest req = (HttpWebRequest)WebRequest.Create(resource);
        try
        {

            using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
            {
                // Accepts status codes 200 to 298; any other code leaves the result empty.
                bool isSuccess = (int)resp.StatusCode < 299 && (int)resp.StatusCode >= 200;
                if (isSuccess)
                {
                    using (StreamReader reader = new StreamReader(resp.GetResponseStream()))
                    {
                        //We are limiting the array to 80 so we don't have
                        //to parse the entire html document
                        char[] cs = new char[80];
                        // Only one read of at most 80 characters is made, and all 80 slots are
                        // appended, so unread slots add null characters.
                        reader.Read(cs, 0, cs.Length);
                        foreach (char ch in cs)
                        {
                            html += ch;
                        }
                    }
                }
            }
        }
        catch
        {
            // Any exception during the request or read yields an empty string.
            return string.Empty;
        }
        return html;
    }

}
