/*
 * Checks Common library rules without a server: Messages.GetString must return real text for a
 * form and key, Constants.GetMessageFromLocalizedError keeps only the localized part of a server
 * fault, and CPreferences must round-trip form bounds and fall back to a default. The last two
 * tests write into CPreferences' static preference data, which other tests also read.
 */
using System.Drawing;
using System.Windows.Forms;
using IxveMex.eADMIT.Common;
using Xunit;

namespace Common.Tests
{
	public class CommonRulesTests
	{
		[Fact]
		public void MessagesTableGivesTheTextsAndLabelsTheFormsShow()
		{
			string text = Messages.GetString("frmLogin", "ServerNotConfigured");
			Assert.False(string.IsNullOrEmpty(text));
			Assert.NotEqual("frmLogin.ServerNotConfigured", text);
			Assert.NotEqual("outlook.bar.security", Constants.OUTLOOK_BAR_SECURITY);
		}

		[Fact]
		public void ServerFaultShowsOnlyItsLocalizedPart()
		{
			// The text between the colon after LocalizedException and the bar is kept, here Role
			// missing.
			Assert.Equal("Role missing", Constants.GetMessageFromLocalizedError("x.LocalizedException:Role missing|role.key"));
			Assert.Equal("plain failure", Constants.GetMessageFromLocalizedError("plain failure"));
			// Without the LocalizedException marker the input comes back whole, even though it
			// holds a colon and a bar.
			Assert.Equal(":leading|x", Constants.GetMessageFromLocalizedError(":leading|x"));
		}

		[Fact]
		public void SavedWindowBoundsComeBackOnTheNextLoad()
		{
			Form saved = new Form();
			saved.Name = "CommonRulesTestsForm";
			saved.StartPosition = FormStartPosition.Manual;
			saved.Bounds = new Rectangle(40, 50, 420, 310);
			CPreferences.SaveFormSize(saved);

			// Only the Name links the two forms, so the stored bounds are found by it.
			Form loaded = new Form();
			loaded.Name = "CommonRulesTestsForm";
			CPreferences.LoadFormSize(loaded);
			Assert.Equal(new Rectangle(40, 50, 420, 310), loaded.Bounds);
		}

		[Fact]
		public void SettingsFallBackToTheirDefaultWhenAbsent()
		{
			Assert.Equal("fallback", CPreferences.IniGetValue(Constants.SETTINGS_SECTION_NAME, "NoSuchSetting", "fallback"));
			System.Xml.XmlElement section = CPreferences.BaseDOM.CreateElement("TestSection");
			System.Xml.XmlElement key = CPreferences.BaseDOM.CreateElement("TestKey");
			key.InnerText = "set";
			section.AppendChild(key);
			CPreferences.BaseDOM.DocumentElement.AppendChild(section);
			Assert.Equal("set", CPreferences.IniGetValue("TestSection", "TestKey", "fallback"));
		}
	}
}
