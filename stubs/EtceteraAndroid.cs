// Stand-in for the Android alert plugin: there is no Android dialog here, so the alert is printed.
using System;

public static class EtceteraAndroid
{
	public static void showAlert(string title, string message, string positiveButton)
	{
		Console.WriteLine("Alert: " + title + " | " + message + " | " + positiveButton);
	}
}
