/*
 * When the object is clicked, fetches a paged list of world entries from a remote server, shows
 * their thumbnails in a selection grid, and saves the chosen world file under data/saves/.
 * OnMouseUp disables the four menu buttons and starts LoadPage. LoadPage fetches the page text,
 * shows the grid and downloads one thumbnail per entry. OnGUI draws the grid and its buttons, and
 * picking an entry sets zad and starts DownloadWorld. zdvig, saki, piha and pihal carry page and
 * loading state between these coroutines.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using UnityEngine.UI;

[System.Serializable]
public partial class load : MonoBehaviour
{
    public GameObject rgths;
    public GameObject lfts;
    public GameObject frwrds;
    public GameObject bcks;
    public GameObject upss;
    public Button annew;
    public Button allocal;
    public Button aloadttl;
    public Button alld;
    public GameObject nnew;
    public GameObject llocal;
    public GameObject loadttl;
    public GameObject lld;
    public GameObject pik;
    public GameObject kno;
    public GameObject kubi;
    public GUITexture headz;
    public GameObject BB;
    public GameObject CC;
    /// <summary>
    /// The selected entry string, used both as the URL suffix and as the saved file name.
    /// </summary>
    public string zad = "";
    public string salo = "";
    public string pzz = "";
    public string ttt = "";
    public string ppp = "";
    public bool GUIEnabled = false;

    // internet part  
    public GUIText targetGuiText;
    public string human = "";
    public string[] strArrt;

    public Texture btnTexture;
    public Vector2 scrollPositionZ = Vector2.zero;
    public string[] strArr = new string[] { };
    public string[] selStrings = new string[]{ "Grid 1", "Grid 2", "Grid 3", 
												"Grid0 4", "Grid 5", "Grid 6", 
												"Grid 7", "Grid 8", "Grid 9", 
												"Grid 10", "Grid 2", "Grid 3", 
												"Grid0 4", "Grid 5", "Grid 6", 
												"Grid 7", "Grid 8", "Grid 9", 
												"Grid 10", "Grid 2", "Grid 3", 
												"Grid0 4", "Grid 5", "Grid 6", 
												"Grid 7", "Grid 8", "Grid 9", 
												"Grid 10",};
    public Texture2D[] selImages;
    public Texture2D telo;
    /// <summary>
    /// Page offset sent as the page query parameter; the paging buttons move it in steps of 18, the
    /// number of image slots LoadPage resets.
    /// </summary>
    public int zdvig;
    /// <summary>
    /// 0 while browsing; 1 once an entry is picked, which makes LoadPage skip the remaining
    /// thumbnail downloads.
    /// </summary>
    public int saki;
    public Vector2 scrollPosition;
    public int selGridInt = -1;
    /// <summary>
    /// 1 while LoadPage's thumbnail loop runs; the paging buttons start a new LoadPage themselves
    /// only when it is 0.
    /// </summary>
    public int piha;
    /// <summary>
    /// Set by the paging buttons; LoadPage checks it after each thumbnail and, if it is set, ends
    /// its loop and calls ReloadPage.
    /// </summary>
    public int pihal;



    public GameObject[] gigi;


    public int abba;

    // Use this for initialization
    public virtual void Start()
    {
        loadttl.SetActive(false);
        GUIEnabled = false;
        saki = 0;
        zdvig = 0;



    }
    // Update is called once per frame
    public virtual void Update()
    {
        if (GUIEnabled && kno.activeInHierarchy == true)
            GUIEnabled = false;
    }

    public virtual void OnMouseUp()//open buttons inter
    {
        annew.interactable = false;
        allocal.interactable = false;
        aloadttl.interactable = false;
        alld.interactable = false;
        // Clearing saki lets LoadPage download thumbnails again.
        saki = 0;
        kno.SetActive(false);

        if ((lld.GetComponent(typeof(SaveBtn)) as SaveBtn).GUIEnabled == true)
            (lld.GetComponent(typeof(SaveBtn)) as SaveBtn).GUIEnabled = false;


        // The object tagged "zadi" is moved far off screen.
        kubi = GameObject.FindGameObjectWithTag("zadi");
        kubi.transform.position = new Vector3(-1000, -1000, -1050);


        // A page is loaded only while the add component's own GUI is closed.
        if ((BB.GetComponent(typeof(add)) as add).GUIEnabled == false)
            StartCoroutine(LoadPage());


    }
    public virtual void OnGUI() //open internet with buttons
    {
        if (GUIEnabled)
        {
            int w = Screen.width;
            int h = Screen.height;
            // The grid covers 75% of the screen and is centred: 800x600 gives a 600x450 grid at
            // (100, 75).
            int ww = w * 75 / 100;
            int hh = h * 75 / 100;
            int x = (w - ww) / 2;
            int y = (h - hh) / 2;
            selGridInt = GUI.SelectionGrid(new Rect(x, y, ww, hh), selGridInt, selImages, 6);
            // SelectionGrid returns -1 until a cell is clicked; after LoadPage, selStrings holds
            // the server entries.
            if (selGridInt > -1 && selGridInt < selStrings.Length)
            {
                print(selGridInt);
                zad = selStrings[selGridInt];
                print("****************************" + zad + "--------" + selGridInt);
                // Entries of length 0 or 1 are ignored.
                if (zad.Length > 1)
                {


                    GUIEnabled = false;
                    saki = 1;
                    StartCoroutine(DownloadWorld());
                }

            }
            if (GUI.Button(new Rect(x + ww / 2 - 50, y + hh, 100, 50), "CLOSE"))
            {
                GUIEnabled = false;
                pik.SetActive(false);
                annew.interactable = true;
                allocal.interactable = true;
                aloadttl.interactable = true;
                alld.interactable = true;
            }
            // previous
            if (GUI.Button(new Rect(x + ww / 2 - 150, y + hh, 50, 50), "<<"))
            {
                annew.interactable = false;
                allocal.interactable = false;
                aloadttl.interactable = false;
                alld.interactable = false;

                pihal = 1;
                // zdvig only changes in steps of 18 from 0, so it never drops below 0: 18 goes to
                // 0, and 0 stays 0.
                if (zdvig - 18 >= 0)
                    zdvig -= 18;

                // While thumbnails are loading, only pihal is set; the running loop picks it up
                // and reloads with the new zdvig.
                if (piha == 0)
                {
                    StartCoroutine(LoadPage());
                    // Hides the grid; LoadPage toggles it back on once the page text arrives.
                    GUIEnabled = !GUIEnabled;
                }
            }

            //next
            if (GUI.Button(new Rect(x + ww / 2 + 100, y + hh, 50, 50), ">>"))
            {
                annew.interactable = false;
                allocal.interactable = false;
                aloadttl.interactable = false;
                alld.interactable = false;

                pihal = 1;
                zdvig += 18;
                if (piha == 0)
                {
                    StartCoroutine(LoadPage());
                    GUIEnabled = !GUIEnabled;
                }
            }


        }
    }
    public virtual void UserForm()
    {
    }

    public virtual void ReloadPage()
    {
        StartCoroutine(LoadPage());
        // Toggles the grid off; the new LoadPage toggles it on again after its request returns.
        GUIEnabled = !GUIEnabled;
    }

    public virtual IEnumerator LoadPage()
    {
        pihal = 0;

        (BB.GetComponent(typeof(add)) as add).Oncer = "1";


        if ((BB.GetComponent(typeof(add)) as add).Oncer == "1")
        {



            // Resets the first 18 slots to the placeholder texture, so selImages needs at least 18
            // elements.
            for (int i = 0; i < 18; i++)
                selImages[i] = telo;
            string url = "http://www.worlds-site.example/minecraft/read.cgi?page=" + zdvig;
            WWW urwl = new WWW(url);
            yield return urwl;

            ttt = urwl.text;
            GUIEnabled = !GUIEnabled;
            selGridInt = -1;
            // The response is comma separated. The loop below stops before the last piece, so a
            // response ending in a comma leaves an empty final piece that is never used.
            strArr = ttt.Split(","[0]);
            print(ttt);
            selStrings = strArr;
            string[] comSub = strArr;

            WWW www = null;

            for (int g = 0; g < comSub.Length - 1; g++)
            {
                piha = 1;
                if (saki == 0)
                {
                    // Each entry needs a "~" with the image name after it; without one, index 1
                    // throws and the coroutine stops.
                    string[] comSubSub = comSub[g].Split("~"[0]);
                    www = new WWW("http://worlds-site.example/minecraft/images/" + comSubSub[1]);
                    yield return www;
                    selImages[g] = www.texture;

                    if (pihal == 1)
                    {
                        // Setting g ends the loop after this pass; ReloadPage then starts a fresh
                        // LoadPage using the updated zdvig.
                        g = (comSub.Length - 1);
                        www = null;
                        pihal = 0;
                        piha = 0;
                        ReloadPage();

                    }
                    print(comSubSub[1]);
                }
                else
                    www = null;

            }

            piha = 0;

            // If an entry was picked during loading, the download is started here as well.
            if (saki == 1)
            {
                (BB.GetComponent(typeof(add)) as add).Oncer = "2";
                StartCoroutine(DownloadWorld());
            }
            (BB.GetComponent(typeof(add)) as add).Oncer = "2";



        }
    }


    public virtual void OnMouseOver()
    {
        (BB.GetComponent(typeof(add)) as add).noo = 1;
    }

    public virtual void OnMouseExit()
    {
        (BB.GetComponent(typeof(add)) as add).noo = 0;

    }

    public virtual IEnumerator DownloadWorld()
    {
        // The download is requested before the name is validated.
        WWW loadUrl = new WWW("http://worlds-mirror.example/minecraft/" + zad);
        yield return loadUrl;
        string[] st = new string[] { };
        int cou = 0;

        // The number of "-" separated pieces decides how the folder name is taken. "a-b-c" gives 3
        // pieces and the folder "a". With more pieces, the name is split on "~" and the first
        // character is dropped. With fewer, it is split on "~" as it is.
        st = zad.Split("-"[0]);
        foreach (string text in st)
        {        
            cou++;
        }
        Debug.Log(cou);
        if (cou == 3)
            st = zad.Split("-"[0]);
        else
        if (cou > 3)
        {
            st = zad.Split("~"[0]);
            st[0] = st[0].Substring(1);

            print("WWWWWWWWWWW" + st[0]);
        }
        else
        if (cou < 3)
            st = zad.Split("~"[0]);

        string firstWorldWay = "data/" + st[0] + ".minecraft/saves";
        string storeWhereWay = "data/" + "save/";
        string storeWhereWayTwo = "data/saves/";

        // Rejects names that resolve outside their base folder. For example, zad "../x" gives
        // data/saves/../x, which resolves to data/x and fails the second check.
        if (!IsWithin("data/", firstWorldWay) || !IsWithin(storeWhereWayTwo, storeWhereWayTwo + zad))
        {
            Debug.Log("Invalid world file name: " + zad);
            yield break;
        }

        if (!Directory.Exists(firstWorldWay))
        {

            Directory.CreateDirectory(firstWorldWay);
        }
        if (!Directory.Exists(storeWhereWay))
        {

            Directory.CreateDirectory(storeWhereWay);
        }
        if (!Directory.Exists(storeWhereWayTwo))
        {
            Directory.CreateDirectory(storeWhereWayTwo);
        }


        // An existing file is only logged and is then overwritten below.
        if (File.Exists(storeWhereWayTwo + zad))
        {

            Debug.Log("bigert");

        }

        // The request error is checked only after the folders are created, so a failed download
        // still leaves them in place.
        if (loadUrl.error != null)
        {
            Debug.Log(loadUrl.error);
            yield break;
        }
        byte[] results = loadUrl.bytes;
        File.WriteAllBytes(storeWhereWayTwo + zad, results);
        Debug.Log("ANIme");
    }

    private static bool IsWithin(string baseDir, string path)
    {
        try
        {
            // The trailing separator stops "data/saves" from matching a sibling such as
            // "data/savesX". Relative paths resolve against the process's current directory, and
            // the comparison ignores case.
            string fullBase = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(path);
            return fullPath.StartsWith(fullBase, System.StringComparison.OrdinalIgnoreCase);
        }
        catch (System.Exception)
        {
            // Any exception from GetFullPath, such as invalid path characters, is treated as
            // outside the base.
            return false;
        }
    }

    public virtual void Main() { }
}
