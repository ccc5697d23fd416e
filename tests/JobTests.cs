/*
 * End-to-end tests that start the built example as its own dotnet process, write a script of
 * commands to its standard input, and compare the screens, alerts and quits it prints. Run gives
 * each process a fresh temporary working directory unless one is passed, so saved PlayerPrefs
 * start empty, and it sets LANG with LC_ALL and LC_MESSAGES removed so that LANG alone picks the
 * language. NoThanks and ToResult are script pieces that the tests chain together.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

// Each job run from the example as a user runs it: a script in, the printed screen out.
public class JobTests
{
	private const string Ready = "Label (0, 533, 480, 133) Scanner Ready - Touch to Start";
	/// <summary>
	/// Commands count y from the top, so this lifts at 740, inside the button spanning 700 to 783.
	/// </summary>
	private const string NoThanks = "down 240 740\nup\n";
	/// <summary>
	/// Holds the finger without lifting it for 4.2 + 0.5 + 6 + 0.5 s, that is 224 frames.
	/// </summary>
	private const string ToResult = "down 240 400\nwait 4.2\nwait 0.5\nwait 6\nwait 0.5\n";

	public static string Run(string script, string workingDirectory = null, string language = "en_US.UTF-8")
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Example.dll"));
		start.WorkingDirectory = workingDirectory ?? Directory.CreateTempSubdirectory().FullName;
		start.Environment["LANG"] = language;
		start.Environment.Remove("LC_ALL");
		start.Environment.Remove("LC_MESSAGES");
		start.RedirectStandardInput = true;
		start.RedirectStandardOutput = true;
		using(Process process = Process.Start(start))
		{
			process.StandardInput.Write(script);
			// Closing input ends the example's read loop, so the process exits.
			process.StandardInput.Close();
			// Output is read to the end before WaitForExit, so a full pipe cannot hold the
			// process.
			string output = process.StandardOutput.ReadToEnd();
			process.WaitForExit();
			return output.Replace("\r\n", "\n");
		}
	}

	[Fact]
	public void J1_StartIsCountedAndShowsTheUpgradeScreen()
	{
		string folder = Directory.CreateTempSubdirectory().FullName;
		// Two runs in one folder, so the second sees the count saved by the first.
		Run("", folder);
		string output = Run("", folder);
		Assert.Equal("-- screen after start:\nButton (0, 83, 480, 533) _adFornew\nButton (0, 617, 480, 83) The all new better, free Upgrade!\nButton (0, 700, 480, 83) no thanks...\n", output);
		Assert.Equal("StartCount=2", File.ReadAllText(Path.Combine(folder, "PlayerPrefs.txt")).Trim());
	}

	[Fact]
	public void J2_UpgradeButtonsOpenTheStoreAndNoThanksGoesOn()
	{
		string store = "OpenURL market://details?id=com.GardaDex.ScanMyMood\n-- screen after up:\n" + Ready;
		// Points 300 and 650 from the top fall inside the two upper buttons, 83 to 616 and 617 to
		// 700.
		Assert.Contains(store, Run("down 240 300\nup\n"));
		Assert.Contains(store, Run("down 240 650\nup\n"));
		string output = Run(NoThanks);
		Assert.Contains("-- screen after up:\n" + Ready, output);
		Assert.DoesNotContain("OpenURL", output);
	}

	[Fact]
	public void J3_HoldingTheFingerprintCollectsDataAndLiftingReturnsToReady()
	{
		string output = Run(NoThanks + "down 40 100\nup\ndown 240 400\nwait 0.5\nwait 0.5\nup\n");
		// Touching off the fingerprint changes nothing, so that command prints no screen.
		Assert.DoesNotContain("-- screen after down 40 100", output);
		MatchCollection dots = Regex.Matches(output, "-- screen after (down 240 400|wait 0.5):\nLabel \\(0, 533, 480, 133\\) Collecting Data (\\.*)\n");
		Assert.Equal(3, dots.Count);
		// The dots after the two waits are expected to differ.
		Assert.NotEqual(dots[1].Groups[2].Value, dots[2].Groups[2].Value);
		Assert.EndsWith("-- screen after up:\n" + Ready + "\n", output);
	}

	[Fact]
	public void J4_AfterFourSecondsTheAnalysisRunsForSixSeconds()
	{
		string output = Run(NoThanks + "down 240 400\nwait 4.2\nwait 0.5\nwait 5.6\nwait 0.3\n");
		string analyzing = "Label \\(0, 583, 480, 133\\) Analyzing Individual Characteristics \\.+\n";
		// The middle screen is optional because an unchanged screen is not printed again.
		Assert.Matches("-- screen after wait 4.2: empty\n-- screen after wait 0.5:\n" + analyzing + "(-- screen after wait 5.6:\n" + analyzing + ")?-- screen after wait 0.3: empty\n$", output);
	}

	[Fact]
	public void J5_TheResultCardOfTheGermanDeckFadesIn()
	{
		string output = Run(NoThanks + ToResult + "wait 2\n", null, "de_DE.UTF-8");
		Match card = Regex.Match(output, "-- screen after wait 2:\nDrawTexture \\(0, 0, 480, 800\\) _guiBackground (RGBA\\(.*), 1.00\\)\nDrawTexture \\(288, 67, 192, 213\\) (\\w+)\nLabel \\(0, 267, 480, 133\\) (.*)\nLabel \\(0, 333, 480, 283\\) (.*)\n$");
		Assert.True(card.Success, output);
		// An earlier screen must show the same colour with alpha below 1, the fade-in.
		Assert.Matches(Regex.Escape("_guiBackground " + card.Groups[1].Value) + ", 0\\.\\d\\d\\)", output);
		TextResources.Entry entry = RuleTests.GermanDeck().Find(e => e.Headline == card.Groups[3].Value);
		Assert.Equal(entry.Description, card.Groups[4].Value);
		Assert.Equal(entry._faceTexture.name, card.Groups[2].Value);
		Assert.StartsWith(card.Groups[1].Value, entry.color.ToString());
	}

	[Fact]
	public void J6_TheBackKeyReturnsToReadyAndQuitsThere()
	{
		string output = Run("back\n" + ToResult + "up\nback\nback\nwait 1\n");
		Assert.Contains("-- screen after back:\n" + Ready + "\n-- screen after down 240 400", output);
		Assert.EndsWith("-- screen after back:\n" + Ready + "\nQuit\n", output);
	}

	[Fact]
	public void J7_PluginDialogMessagesShowTheirAlerts()
	{
		string output = Run("message DialogDidSucceed id=7\nmessage DialogWasCancelled\nmessage DialogDidFail no network\n");
		Assert.EndsWith("Alert: Info | DialogSucceed: id=7 | ok\nAlert: Info | Dialog Cancelled | ok\nAlert: Error | Dialog did Fail: no network | ok\n", output);
	}
}
