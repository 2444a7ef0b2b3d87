/*
 * Shows a centred "Save as" form, posts the type and coordinates of every placed block from add's
 * static lists to a web endpoint, then shows a result window that can open the returned address. A
 * click on this object closes load's form, deactivates kno, moves the object tagged "zadi" away
 * and toggles the form. GUIEnabled selects the save form and zat selects the result window in
 * OnGUI, while submitted blocks a second send until senda finishes.
 */
using UnityEngine;

using System.Collections;

using System.Collections.Generic;

using System;




public class SaveBtn : MonoBehaviour 

{

        public GameObject lda;

        public GameObject nuevo;

        public GameObject lld;

        public GameObject scrn;

        public GameObject pik;

        public GameObject kubi;

        public GameObject kno;

   public GameObject zi;

   public GameObject zil;

   public GameObject zif;

        public bool GUIEnabled;

        private string wrldName = string.Empty;

        private string autorName = string.Empty;

        private string Inf = string.Empty;

        private uint age;

        /// <summary>
        /// True while a send is in flight; the Send button sets it and senda clears it, whether or
        /// not the request fails.
        /// </summary>
        private bool submitted;

   public int trig=0;

   public GameObject BB;

   
   private Rect windowRect0;

   public string zdr;

   public int  zat = 0;

   public int ina;

   public string zpt = string.Empty;



		public void Start () {

			zat = 0;

			submitted = false;

		}



		public void OnGUI()

		{

			int screenHeight, screenWidth;

			screenHeight = Screen.height;

			screenWidth = Screen.width;

			int windowWidth = 300;

			int windowHeight = 180;

			// Centres a 300x180 window: on a 1920x1080 screen it sits at x 810, y 450.
			int windowX = (screenWidth - windowWidth) / 2;

			int windowY = (screenHeight - windowHeight) / 2;

			windowRect0 = new Rect(windowX, windowY, windowWidth, windowHeight);

			if (zat==1)

			{

				// Both windows use id 0; senda clears GUIEnabled when it sets zat to 1, so
				// normally only one of them is drawn.
				GUILayout.Window(0, windowRect0, id => UserForms(), "Page created...");

				

			}

			

			if (GUIEnabled)

			{

				GUI.skin.button.stretchWidth = true;

				GUI.skin.button.stretchHeight = true;

				GUILayout.Window(0, windowRect0, id => UserForm(), "Save as");

				





			}

			

		}

		

		public void Update () {

			

			

				// The form closes itself whenever kno is active in the hierarchy; OnMouseUp
				// deactivates kno first so the form can stay open.
				if ((GUIEnabled == true)&& (kno.activeInHierarchy==true))

				

			{

				GUIEnabled = false;

			}

			

		}

		

		

		public void OnMouseUp()

		{

				if ((lld.GetComponent<load>().GUIEnabled==true))

				

			{

				lld.GetComponent<load>().GUIEnabled=false;

			}

			

		

		kno.SetActive(false);





		kubi = GameObject.FindGameObjectWithTag("zadi");

		kubi.transform.position = new Vector3(-1000,-1000,-1050);

		

		// The else pairs with the inner if: when add's own form is closed this toggles the save
		// form, and when it is open the click changes nothing more.
		if (!BB.GetComponent<add>().GUIEnabled)

				if (GUIEnabled)

				GUIEnabled = false;

		else{

				

				GUIEnabled = true;

				// Random integer x and z from 0 to 49999 later become the thumbpic name sent by
				// senda.
				zif.transform.position = new Vector3(UnityEngine.Random.Range(0,50000),-300,UnityEngine.Random.Range(0,50000));

			}

		}

public void UserForm() {



			GUILayout.BeginVertical();



                GUILayout.BeginHorizontal();



                GUILayout.Label("World Name",GUILayout.Width(80));



                wrldName = GUILayout.TextField(wrldName,40);



                GUILayout.EndHorizontal();



                GUILayout.BeginHorizontal();



                GUILayout.Label("Autor Name",GUILayout.Width(80));



                autorName = GUILayout.TextField(autorName,40);



                GUILayout.EndHorizontal();



                GUILayout.BeginHorizontal();



                GUILayout.Label("Additional",GUILayout.Width(80));



                Inf = GUILayout.TextField(Inf,40);



                GUILayout.EndHorizontal();





                // The submitted check keeps a second click from starting another upload before the
                // first has answered.
                if (GUILayout.Button("Send", GUILayout.Height(20)) && !submitted)



                {

					submitted = true;



                        StartCoroutine(senda());   



                }



				if (GUILayout.Button("Close", GUILayout.Height(20)))



                {

					GUIEnabled = false;

					pik.SetActive(false);

                }



        GUILayout.EndVertical();



}

		public void UserForms ()

		{

			

			GUILayout.BeginVertical();



                GUILayout.BeginHorizontal();



			GUILayout.Label("Page with schemas of your building was created succesfully and can be open with browser. Don't forget to share it with your friend!",GUILayout.Width(290));



                GUILayout.EndHorizontal();

if (GUILayout.Button("Open Page"))



                {

Application.OpenURL( zdr);



                }

                GUILayout.BeginHorizontal();



                GUILayout.Label("  ",GUILayout.Width(80),GUILayout.Height(20));



                GUILayout.EndHorizontal();





                if (GUILayout.Button("Close"))



                {

					zat = 0;

					GUIEnabled = false;

					pik.SetActive(false);





                }

				

				 GUILayout.EndVertical();



}



		public IEnumerator senda ()

		{

						string all = string.Empty;



                foreach (int type in add.types)



                { 



					// Every value gets a leading comma, so types 1 and 3 give ",1,3", and an empty
					// list gives an empty string.
					zpt = ",";



                         all = all + zpt + type;



                }



				string coordX = string.Empty;



				string coordY = string.Empty;



				string coordZ = string.Empty;



               ina=0;



                // Each cell adds one value to each of the x, y and z strings, keeping the three
                // lists in the same order; ina counts the cells.
                foreach (Vector3 cell in add.playerInventory)



                { 



 					ina++;



					zpt = ",";



                         coordX = coordX + zpt + cell.x;

						 

						  coordY = coordY + zpt + cell.y;

						  coordZ = coordZ + zpt + cell.z;



                }




                WWWForm form = new WWWForm();



                form.AddField("types", all);



                form.AddField("x", coordX);



				form.AddField("y", coordY);



				form.AddField("z", coordZ);



				form.AddField("name", wrldName);



                form.AddField("autor", autorName);



                form.AddField("inf", Inf);

				// With zif at x 1234 and z 567 this sends "1234-567-screenShot.png".
				form.AddField("thumbpic",zif.transform.position.x+"-" + zif.transform.position.z+"-screenShot.png");



                string url1 = "http://www.worldshare.example/minecraft/submit.cgi";



                WWW www = new WWW(url1, form);



                yield return www;

				// On error submitted is reset so Send can be pressed again, and the save form
				// stays open.
				if (www.error != null)
				{
					Debug.Log(www.error);
					submitted = false;
					yield break;
				}



				zdr = www.text;

				



				submitted = false;



				GUIEnabled = false;
				zat =1;

				zi.transform.position = zil.transform.position;

		}

		  public void OnMouseOver()

		    {

			 BB.GetComponent<add>().noo=1;

		    }

		 public void OnMouseExit()

		    {

			BB.GetComponent<add>().noo=0;

		    }

		 public void Main () {



		 }

}
