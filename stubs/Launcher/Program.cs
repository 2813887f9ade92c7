// The host's part of starting the app, as Android does at launch: it creates the launcher activity (MainActivity)
// and runs it to the front (OnCreate, OnStart), waits until the app settles, and prints what the main
// page holds: the tab titles, the current page's title and its rows. Data lies under AIRCOMIX_DATA (see README).
// Arguments are the answers to the dialogs the app shows, in order (button labels or prompt texts).
using System;
using Android.App;
using AirComixForms.Droid;
using Xamarin.Forms.Platform.Android;

foreach (var answer in args)
    Dialogs.Answers.Enqueue(answer);
AndroidHost.Launch<MainActivity>();
AndroidHost.Settle();

var page = Screen.CurrentPage;
Console.WriteLine($"Tabs: {string.Join(" | ", Screen.Tabs)}");
Console.WriteLine($"Page: {Screen.Title(page)} ({page.GetType().Name})");
foreach (var row in Screen.Rows(page))
    Console.WriteLine($"  {row}");
