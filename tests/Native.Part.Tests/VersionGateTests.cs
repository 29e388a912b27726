/*
 * Tests the import and export version gates and the transfer error handler against an application
 * version of 2.1.0. Each import test builds a SQLite transfer file whose APPLICATION row holds a
 * file version and, when given, an allowed import version. It then runs the gate through
 * Answering, which clicks the named button on whatever dialog the gate opens and records that
 * dialog's caption. Each test instance has its own captions list and temp folder, so a test can
 * assert the exact sequence of dialogs its calls raised. An empty list means no dialog appeared.
 * The folder is deleted on Dispose.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;
using Zallenix.Core;
using Zallenix.Db;
using Zallenix.Transfer;

public class VersionGateTests : IDisposable
{
	/// <summary>
	/// A fresh folder per test instance, so files from different tests never collide.
	/// </summary>
	private readonly string folder = Path.Combine(Path.GetTempPath(), "gate" + Guid.NewGuid().ToString("N"));
	/// <summary>
	/// Filled by Answering in click order, one caption per dialog answered.
	/// </summary>
	private readonly List<string> captions = new List<string>();

	public VersionGateTests()
	{
		Directory.CreateDirectory(folder);
		// AppData.Instance is shared by every test, and one test sets the version to null, so each
		// test resets it to 2.1.0 here.
		AppData.Instance.ApplicationVersion = new BravilioVersion("2.1.0");
	}

	public void Dispose()
	{
		// Pooled SQLite connections keep the files open, so the pools are cleared before the
		// delete; a remaining lock only raises IOException, which is ignored so cleanup never
		// fails a test.
		SqliteConnection.ClearAllPools();
		try { Directory.Delete(folder, true); } catch (IOException) { }
	}

	/// <summary>A transfer file whose APPLICATION row holds the version, and the allowed import version when given.</summary>
	private TransferDatasource Source(string version, string allowed = null)
	{
		string file = Path.Combine(folder, Guid.NewGuid().ToString("N") + ".mdb");
		SqliteConnection.CreateFile(file);
		using (var connection = new SqliteConnection("Data Source=" + file))
		using (var command = connection.CreateCommand())
		{
			connection.Open();
			// The one-column form stands for a file with no allowed import version; the two-column
			// form adds one.
			command.CommandText = allowed == null
				? "CREATE TABLE APPLICATION (CURRENT_VERSION varchar(20)); INSERT INTO APPLICATION VALUES (@v)"
				: "CREATE TABLE APPLICATION (CURRENT_VERSION varchar(20), ALOWD_IMPRT_VRSN varchar(20)); INSERT INTO APPLICATION VALUES (@v, @a)";
			command.Parameters.AddWithValue("@v", version);
			command.Parameters.AddWithValue("@a", allowed);
			command.ExecuteNonQuery();
		}
		return TransferDatasource.InstantiateFromDatabase(new Database(new AccessConnectionInfo { DatabaseFileName = file }));
	}

	/// <summary>Runs a gate, answering each message box with the named button; the boxes' captions are kept.</summary>
	private bool Answering(string button, Func<bool> gate)
	{
		// A WinForms timer ticks on the UI thread, and a message box's modal loop keeps pumping
		// messages, so the tick fires while the gate is blocked waiting for an answer.
		var timer = new Timer { Interval = 100 };
		timer.Tick += (sender, e) =>
		{
			// Buttons are matched with the & mnemonic markers stripped, so a button labelled "&No"
			// matches "No".
			foreach (Form form in Application.OpenForms)
				foreach (Control control in form.Controls)
					if (control is Button b && b.Text.Replace("&", "") == button)
					{
						captions.Add(form.Text);
						b.PerformClick();
						// Stops after one click, so each tick answers one dialog and records its
						// caption once.
						return;
					}
		};
		timer.Start();
		try
		{
			return gate();
		}
		finally
		{
			// Stopped in finally, so the timer cannot click buttons on dialogs opened later in the
			// same test.
			timer.Stop();
			timer.Dispose();
		}
	}

	[Fact]
	public void ImportOfSameMajorMinorPassesSilently()
	{
		// 2.1.7 shares major and minor with 2.1.0, so the gate passes, and the empty captions list
		// shows no dialog opened.
		Assert.True(Answering("OK", () => Module1.CheckImportVersion(Source("2.1.7"))));
		Assert.Empty(captions);
	}

	[Fact]
	public void ImportWithoutMinimumRefusesNewerAndAsksForOlder()
	{
		// With no allowed version, the newer minor 2.2.0 is refused through an OK box, while older
		// files (2.0.5, 1.9.0) get a question whose answer becomes the result.
		Assert.False(Answering("OK", () => Module1.CheckImportVersion(Source("2.2.0"))));
		Assert.False(Answering("No", () => Module1.CheckImportVersion(Source("2.0.5"))));
		Assert.True(Answering("Yes", () => Module1.CheckImportVersion(Source("1.9.0"))));
		Assert.Equal(new[] { "Version Mismatch", "Version Mismatch", "Version Mismatch" }, captions);
	}

	[Fact]
	public void ImportWithMinimumRefusesOutdatedAppAndAsksForNewerFile()
	{
		// An allowed version of 2.2.0 is above the application's 2.1.0, so the file is refused as
		// "Application out of Date"; a newer file with a low minimum is asked about instead.
		Assert.False(Answering("OK", () => Module1.CheckImportVersion(Source("2.1.0", "2.2.0"))));
		Assert.False(Answering("No", () => Module1.CheckImportVersion(Source("2.3.0", "2.0.0"))));
		Assert.True(Answering("Yes", () => Module1.CheckImportVersion(Source("2.3.0", "2.0.0"))));
		Assert.Equal(new[] { "Application out of Date", "Version Mismatch", "Version Mismatch" }, captions);
	}

	[Fact]
	public void ImportWithoutAppVersionCannotCompare()
	{
		// Without an application version both files are refused: the one without a minimum shows a
		// box with an empty caption, and the other shows "Version Mismatch".
		AppData.Instance.ApplicationVersion = null;
		Assert.False(Answering("OK", () => Module1.CheckImportVersion(Source("2.1.0"))));
		Assert.False(Answering("OK", () => Module1.CheckImportVersion(Source("2.1.0", "2.0.0"))));
		Assert.Equal(new[] { "", "Version Mismatch" }, captions);
	}

	[Fact]
	public void ExportNeedsMatchingMajorMinor()
	{
		// Only two captions are expected for three calls, so 2.1.9 passes without a dialog.
		Assert.True(Answering("OK", () => Module1.CheckExportVersion(new BravilioVersion("2.1.9"))));
		Assert.False(Answering("OK", () => Module1.CheckExportVersion(new BravilioVersion("2.2.0"))));
		Assert.False(Answering("OK", () => Module1.CheckExportVersion(null)));
		Assert.Equal(new[] { "Version Mismatch", "Version Mismatch" }, captions);
	}

	[Fact]
	public void TransferErrorShowsTheUserMessage()
	{
		// The lambda returns true only to fit Func<bool>; the test checks the caption, not the
		// result.
		Answering("OK", () => { Module1.HandleTransferException(new TransferUserException("Disk full")); return true; });
		Assert.Equal(new[] { "Transfer Error" }, captions);
	}
}
