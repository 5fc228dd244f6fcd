/*
 * Declares the app's launcher activity, locked to portrait, whose constructor only assigns values
 * to fields inherited from BaseMainActivity: two local page paths, a log file name, a logging
 * switch, seven URLs and a first page path.
 */
using Android.App;
using Android.Content.PM;
using BaseWebView;
using System.Collections.Generic;

namespace PELREVIA
{
    [Activity(Label = "PELREVIA", MainLauncher = true, Icon ="@drawable/icon", ScreenOrientation =ScreenOrientation.Portrait)]
    public class MainActivity : BaseMainActivity
    {

        public MainActivity()
        {
            // Both of the next two fields receive the same local path.
            mPhotoPath = "/d/PELREVIA.html";
            mDefaultAction = "/d/PELREVIA.html";
            mFileNameForLog = "PELREVIA";
            mUseLog = false;
            List<string> lst = new List<string>();
            lst.Add("https://portal1.example");
            lst.Add("https://portal2.example");
            lst.Add("https://portal3.example");
            lst.Add("https://portal4.example");
            lst.Add("https://portal5.example");
            lst.Add("https://portal6.example");
            lst.Add("https://s.portal5.example");
            // The list is filled before it is assigned, so the field never holds a partly built
            // list.
            mDefaultUrlList = lst;
            mFirstPage = "/Home/Home";
        }
    }
}
