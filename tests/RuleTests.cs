/*
 * Unit tests of Fader, MovementRecorder and TextResources through their own methods, with
 * reflection reaching the non-public _entries and _germanEntries lists. Texts builds a
 * TextResources from one blank texture per public instance field, named after that field, and
 * JobTests uses GermanDeck to find the card the example printed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using Irrelevant;
using UnityEngine;
using Xunit;

// The rules the jobs rest on: the camera's and colour's fades, the recorded finger path and the choice of deck.
public class RuleTests
{
	public static TextResources Texts()
	{
		FieldInfo[] faces = typeof(TextResources).GetFields(BindingFlags.Public | BindingFlags.Instance);
		return new TextResources(Array.ConvertAll(faces, f => new Texture2D(128, 128) { name = f.Name }));
	}

	public static List<TextResources.Entry> GermanDeck()
	{
		return Deck(Texts(), "_germanEntries");
	}

	private static List<TextResources.Entry> Deck(TextResources texts, string field)
	{
		return (List<TextResources.Entry>)typeof(TextResources).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(texts);
	}

	[Fact]
	public void FaderMovesAtAnEvenSpeedAndStopsOnItsTarget()
	{
		Fader fader = new Fader();
		// Fading to 1 over 2 s, a 1 s step is expected to give 0.5, and a longer step to stop on 1
		// with the fade over.
		fader.FadeTo(1.0f, 2.0f);
		fader.Update(1.0f);
		Assert.Equal(0.5f, fader.GetValue());
		Assert.True(fader.IsFading());
		fader.Update(1.5f);
		Assert.Equal(1.0f, fader.GetValue());
		Assert.False(fader.IsFading());
		// A step far past the 1 s fade must still end on -1, not beyond it.
		fader.FadeTo(-1.0f, 1.0f);
		fader.Update(5.0f);
		Assert.Equal(-1.0f, fader.GetValue());
		Assert.False(fader.IsFading());
	}

	[Fact]
	public void FaderEasesTheCameraAndSetToEndsAFade()
	{
		Fader fader = new Fader();
		fader.FadeTo(-20.0f, 0.5f);
		fader.Update(0.125f);
		// A quarter into the fade the eased value is -20 (1 - cos(pi/4)) / 2, about -2.93, and at
		// half it is -10.
		Assert.Equal(-20.0f * (1.0f - MathF.Cos(MathF.PI / 4.0f)) / 2.0f, fader.GetValueSin(), 4);
		fader.Update(0.125f);
		Assert.Equal(-10.0f, fader.GetValueSin(), 4);
		fader.SetTo(0.0f);
		Assert.False(fader.IsFading());
		Assert.Equal(0.0f, fader.GetValueSin());
	}

	[Fact]
	public void MovementRecorderKeepsThePathByTenthsOfASecondAndItsBounds()
	{
		MovementRecorder recorder = new MovementRecorder();
		recorder.Initialize(4.0f);
		recorder.RecordValue(0.0f, new Vector3(1.0f, 2.0f, 3.0f));
		Assert.Equal(0.2f, recorder.GetExtentX(), 4);
		Assert.Equal(2.0f, recorder.GetMiddleY(), 4);
		recorder.RecordValue(3.99f, new Vector3(-1.0f, 4.0f, 0.0f));
		// Values are kept by tenths of a second, so the one recorded at 3.99 is read back at 3.9
		// and the one at 0.0 at 0.05.
		Assert.Equal(new Vector3(-1.0f, 4.0f, 0.0f), recorder.GetValue(3.9f));
		Assert.Equal(new Vector3(1.0f, 2.0f, 3.0f), recorder.GetValue(0.05f));
		Assert.Equal(2.1f, recorder.GetExtentX(), 4);
		Assert.Equal(2.1f, recorder.GetExtentY(), 4);
		Assert.Equal(0.05f, recorder.GetMiddleX(), 4);
		Assert.Equal(2.95f, recorder.GetMiddleY(), 4);
		// Calling Initialize again is expected to clear both the bounds and the path.
		recorder.Initialize(4.0f);
		Assert.Equal(0.0f, recorder.GetMiddleX());
		Assert.Equal(new Vector3(0.0f, 0.0f, 0.0f), recorder.GetValue(3.9f));
	}

	[Fact]
	public void GermanSystemsDrawFromTheGermanDeckAndAllOthersFromTheEnglishOne()
	{
		TextResources texts = Texts();
		List<TextResources.Entry> english = Deck(texts, "_entries");
		// Saved and restored in finally, as CurrentUICulture stays set on this thread for later
		// tests.
		CultureInfo culture = CultureInfo.CurrentUICulture;
		try
		{
			foreach((string name, List<TextResources.Entry> deck) in new[] { ("de-DE", Deck(texts, "_germanEntries")), ("en-US", english), ("fr-FR", english) })
			{
				CultureInfo.CurrentUICulture = new CultureInfo(name);
				// 300 draws per culture, so a draw from the wrong deck is very likely to show.
				for(int i = 0; i < 300; ++i)
				{
					Assert.Contains(texts.GetRandomEntry(), deck);
				}
			}
		}
		finally
		{
			CultureInfo.CurrentUICulture = culture;
		}
	}
}
