/*
 * Tests the CyteBex licensing library. It covers the LicenseManager.Validate path through
 * FileLicenseProvider, and creating, saving and reopening licence files with the XML and encrypted
 * mediators. It also checks the verdicts of the date, schedule, assembly and identifier rules,
 * AND/OR rule collections, and the rule editor forms. Files builds a TSLicenseManager with its key
 * mediator wired in, plus a stamped header, and every test that writes a licence creates the key
 * file first. LicenseProviderTests write to the fixed files the assembly attribute names and
 * delete them after each test; LicenseFileTests give each test its own temporary folder.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using CyteBex;
using Xunit;

// The tests' own licensed type reads its licence through this attribute (paths relative to the
// working folder); ProjectManagerUI and ProjectLib carry no such attribute.
[assembly: FileLicense("cytebex-tests.lic", TimeRuleType.Days, KeyLocation = "cytebex-tests.key",
    KeyMediatorType = typeof(ClearFileLicenseKeyMediator), LicenseMediatorType = typeof(XMLFileLicenseMediator))]

namespace CyteBex.Tests
{
    /// <summary>
    /// The licensed type that every test uses; LicenseManager.Validate on it goes to
    /// FileLicenseProvider.
    /// </summary>
    [LicenseProvider(typeof(FileLicenseProvider))]
    public class LicensedComponent
    {
    }

    static class Files
    {
        /// <summary>
        /// Builds a manager over one licence file and one key file. The clear key mediator gets the
        /// key path and LicensedComponent as its type, then goes to the licence mediator along with
        /// the licence path. The manager receives that same key mediator. Creating the key file is
        /// left to the caller.
        /// </summary>
        public static TSLicenseManager Manager(ILicenseMediator mediator, string licence, string key)
        {
            ClearFileLicenseKeyMediator keyMediator = new ClearFileLicenseKeyMediator();
            keyMediator.KeyLocation = key;
            keyMediator.LicensedType = typeof(LicensedComponent);
            mediator.KeyMediator = keyMediator;
            mediator.LicenseLocation = licence;
            return new TSLicenseManager(mediator, keyMediator);
        }

        public static LicenseHeader StampedHeader(TSLicenseManager manager)
        {
            // The header carries the key's id, the licensed type's full name and an expiry 30 days
            // ahead in UTC. Because it is stamped and open with a stamp date of now, day-counting
            // rules start from this moment; LicenceFile_GivesTSLicense relies on this when it
            // expects 10 days left.
            LicenseHeader header = new LicenseHeader(manager.GetKeyIDString(), typeof(LicensedComponent).FullName, DateTime.UtcNow.AddDays(30));
            header.Stamped = true;
            header.Open = true;
            header.Stamp.StampDate = DateTime.Now;
            return header;
        }
    }

    // Through LicenseManager.Validate as ProjectMainForm and ProjectManager call it; these tests
    // share the licence files named by the assembly attribute, so they stay in one class.
    public class LicenseProviderTests : IDisposable
    {
        /// <summary>
        /// Full paths of the relative names the assembly attribute gives, resolved against the
        /// working folder, so the tests write exactly the files the provider reads.
        /// </summary>
        readonly string _licence = Path.GetFullPath("cytebex-tests.lic");
        readonly string _key = Path.GetFullPath("cytebex-tests.key");

        /// <summary>
        /// xUnit calls this after each test, so no licence or key file leaks into the next one.
        /// File.Delete does not throw for an absent file, which covers tests that never wrote one.
        /// </summary>
        public void Dispose()
        {
            File.Delete(_licence);
            File.Delete(_key);
        }

        /// <summary>
        /// Goes through the component model the same way a licensed type's own check would; the
        /// cast holds because the provider returns a TSLicense.
        /// </summary>
        TSLicense Validate()
        {
            return (TSLicense)LicenseManager.Validate(typeof(LicensedComponent), new LicensedComponent());
        }

        /// <summary>
        /// Writes a fresh key file and a licence holding the stamped header followed by the given
        /// rules, and asserts that the save worked. With no rules, the licence holds only the
        /// header.
        /// </summary>
        TSLicenseManager SaveLicence(params ILicenseRule[] rules)
        {
            TSLicenseManager manager = Files.Manager(new XMLFileLicenseMediator(), _licence, _key);
            manager.CreateKeyFile();
            LicenseRuleCollection lrc = new LicenseRuleCollection();
            lrc.Add(Files.StampedHeader(manager));
            lrc.AddRange(rules);
            Assert.True(manager.SaveLicenseFile(lrc));
            return manager;
        }

        [Fact]
        public void WithoutLicenceFile_ValidateThrows_SoTheProgramRunsPersonal()
        {
            // an assembly without FileLicense (as the program's) and the tests' own with no file
            Assert.Throws<LicenseException>(() => LicenseManager.Validate(typeof(LicensedComponent), new object()));
            // With no licence file at the attribute's path, validating the tests' own type also
            // throws.
            Assert.Throws<LicenseException>(() => Validate());
        }

        [Fact]
        public void LicenceFile_GivesTSLicense_WithItsRulesHeaderAndKey()
        {
            DateLicenseRule trial = new DateLicenseRule();
            trial.ActivationEnabled = false;
            trial.Expiration = DateTime.Now.AddDays(10);
            trial.Days = 10;
            TSLicenseManager manager = SaveLicence(trial);

            TSLicense license = Validate();

            // The key id is compared without regard to case, so ids that differ only in letter
            // case count as equal.
            Assert.Equal(manager.GetKeyIDString(), license.LicenseKey, StringComparer.OrdinalIgnoreCase);
            Assert.Equal(LicenseErrorType.Good, license.CheckValidity());
            // Two entries: the header at index 0 and the trial at index 1. Stamped now with Days
            // 10, DaysLeft gives 10 - 0 = 10.
            Assert.Equal(2, license.Rules.Count);
            Assert.True(license.Rules.Header.Stamped);
            Assert.Empty(license.Data);
            DateLicenseRule rule = Assert.IsType<DateLicenseRule>(license.Rules[1]);
            Assert.Equal(10, rule.DaysLeft(license.Rules.Header));
        }

        [Fact]
        public void FailingRule_MakesCheckValidityRuleFailed()
        {
            DateLicenseRule expired = new DateLicenseRule();
            // Expired yesterday, so the date rule fails and CheckValidity reports RuleFailed
            // rather than NotValid.
            expired.Expiration = DateTime.Now.AddDays(-1);
            SaveLicence(expired);

            Assert.Equal(LicenseErrorType.RuleFailed, Validate().CheckValidity());
        }

        [Fact]
        public void MachineCheckThatCannotRun_RefusesInsteadOfThrowing()
        {
            // WMI (System.Management) throws on Mono; on Windows the made-up address fails
            IdentifierLicenseRule identifier = new IdentifierLicenseRule();
            // Both the rule and its MAC check are switched on here. The test only requires the
            // answer not to be Good, whichever way reading the machine fails.
            identifier.Enabled = true;
            identifier.MACAddressEnabled = true;
            identifier.MACAddress = "not-a-mac";
            SaveLicence(identifier);

            Assert.NotEqual(LicenseErrorType.Good, Validate().CheckValidity());
        }

        [Fact]
        public void UnstampedLicencePastItsStampTime_IsStampExpired()
        {
            TSLicenseManager manager = Files.Manager(new XMLFileLicenseMediator(), _licence, _key);
            manager.CreateKeyFile();
            // Built by hand instead of with StampedHeader, so the header stays unstamped. Its
            // pre-stamp deadline was yesterday, so CheckValidity answers StampExpired.
            LicenseHeader header = new LicenseHeader(manager.GetKeyIDString(), typeof(LicensedComponent).FullName, DateTime.UtcNow.AddDays(30));
            header.PreStampExpiration = DateTime.Now.AddDays(-1);
            LicenseRuleCollection lrc = new LicenseRuleCollection();
            lrc.Add(header);
            manager.SaveLicenseFile(lrc);

            Assert.Equal(LicenseErrorType.StampExpired, Validate().CheckValidity());
        }

        [Fact]
        public void LicenceFileGoneBeforeTheCheck_NeverTurnsIntoABlankGoodLicence()
        {
            // The licence (just the stamped header) is validated, and its file is deleted after
            // the TSLicense is obtained. CheckValidity then answers NotValid, so the check depends
            // on the file still being there.
            SaveLicence();
            TSLicense license = Validate();
            File.Delete(_licence);

            Assert.Equal(LicenseErrorType.NotValid, license.CheckValidity());
        }
    }

    public class LicenseFileTests : IDisposable
    {
        /// <summary>
        /// A new, randomly named folder per test instance. xUnit builds one instance per test, so
        /// tests never share a.lic or a.key.
        /// </summary>
        readonly string _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "cytebex-" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose()
        {
            // The recursive delete removes the folder along with every file the test wrote.
            Directory.Delete(_dir, true);
        }

        [Theory]
        [InlineData(typeof(EncryptedFileLicenseMediator))]
        [InlineData(typeof(XMLFileLicenseMediator))]
        public void Manager_CreatesSavesAndOpensRules(Type mediatorType)
        {
            // Runs the same steps for both mediators; CreateKeyFile returns the key id that the
            // new header must carry as SHA1.
            TSLicenseManager manager = Files.Manager((ILicenseMediator)Activator.CreateInstance(mediatorType),
                Path.Combine(_dir, "a.lic"), Path.Combine(_dir, "a.key"));
            string keyId = manager.CreateKeyFile();

            // 2.0 makes the licence expire about two days ahead, checked as falling between 1.9
            // and 2 days from now.
            Assert.True(manager.CreateLicenseFile(2.0));
            LicenseRuleCollection lrc = manager.OpenLicenseFile();
            Assert.Equal(keyId, lrc.Header.SHA1, StringComparer.OrdinalIgnoreCase);
            Assert.Equal(typeof(LicensedComponent).FullName, lrc.Header.Assembly);
            Assert.InRange(lrc.Header.LicenseExpires, DateTime.UtcNow.AddDays(1.9), DateTime.UtcNow.AddDays(2));
            Assert.NotEmpty(lrc.LicenseKey);

            // One Days flag is set to check that it survives the round trip. After saving, the
            // file holds the header plus four rules, 5 entries, with the header first and the
            // rules in the order added.
            ScheduleLicenseRule schedule = new ScheduleLicenseRule();
            schedule.Days[2] = true;
            lrc.Add(schedule);
            lrc.Add(new DateLicenseRule());
            lrc.Add(new AssemblyLicenseRule());
            lrc.Add(new IdentifierLicenseRule());
            Assert.True(manager.SaveLicenseFile(lrc));

            lrc = manager.OpenLicenseFile();
            Assert.Equal(5, lrc.Count);
            Assert.IsType<LicenseHeader>(lrc[0]);
            Assert.True(Assert.IsType<ScheduleLicenseRule>(lrc[1]).Days[2]);
        }

        [Fact]
        public void CreateLicenseFile_WithMinutes_ExpiresInMinutes()
        {
            TSLicenseManager manager = Files.Manager(new XMLFileLicenseMediator(), Path.Combine(_dir, "a.lic"), Path.Combine(_dir, "a.key"));
            manager.CreateKeyFile();

            // With the integer 30, the expiry lands between 29 and 30 minutes ahead, and the
            // header records Minutes as its limiter.
            manager.CreateLicenseFile(30);
            LicenseHeader header = manager.OpenLicenseFile().Header;
            Assert.InRange(header.LicenseExpires, DateTime.UtcNow.AddMinutes(29), DateTime.UtcNow.AddMinutes(30));
            Assert.Equal((int)LimiterTypes.Minutes, header.TimeLimiterType);
        }

        [Theory]
        [InlineData("LicenseCreated")]
        [InlineData("LicenseExpires")]
        public void AlteredOrExpiredHeaderInTheFile_IsRefused(string element)
        {
            string licence = Path.Combine(_dir, "a.lic");
            TSLicenseManager manager = Files.Manager(new XMLFileLicenseMediator(), licence, Path.Combine(_dir, "a.key"));
            manager.CreateKeyFile();
            manager.CreateLicenseFile(2.0);

            // created in the future (altered), or expiring in the past
            string when = element == "LicenseCreated" ? "2100-01-01T00:00:00Z" : "2000-01-01T00:00:00Z";
            // Splices a new value into the element. start is the opening tag's index plus the
            // name's length plus 2 for '<' and '>', i.e. just past the tag; for LicenseExpires the
            // tag is 14 + 2 = 16 characters. Everything from there up to the closing tag is
            // replaced, and the closing tag is kept.
            string xml = File.ReadAllText(licence);
            int start = xml.IndexOf("<" + element + ">") + element.Length + 2;
            xml = xml.Substring(0, start) + when + xml.Substring(xml.IndexOf("</" + element + ">"));
            File.WriteAllText(licence, xml);

            // Either change makes OpenLicenseFile return null instead of a collection.
            Assert.Null(manager.OpenLicenseFile());
        }

        [Fact]
        public void EncryptedFile_ChangedOrWithoutItsKey_DoesNotOpen()
        {
            string licence = Path.Combine(_dir, "a.lic"), key = Path.Combine(_dir, "a.key");
            TSLicenseManager manager = Files.Manager(new EncryptedFileLicenseMediator(), licence, key);
            manager.CreateKeyFile();
            manager.CreateLicenseFile(2.0);

            byte[] bytes = File.ReadAllBytes(licence);
            // XOR with 0xFF flips every bit of the last byte, so the file always differs from what
            // was written.
            bytes[bytes.Length - 1] ^= 0xFF;
            File.WriteAllBytes(licence, bytes);
            Assert.Null(manager.OpenLicenseFile());

            // Without the key file the manager cannot write a licence, and CreateLicenseFile
            // reports false.
            File.Delete(key);
            Assert.False(manager.CreateLicenseFile(2.0));
        }
    }

    public class RuleTests
    {
        /// <summary>
        /// A stamped header whose stamp lies the given number of days in the past, the point from
        /// which the date rule counts.
        /// </summary>
        static LicenseHeader StampedDaysAgo(int days)
        {
            LicenseHeader header = new LicenseHeader();
            header.Stamped = true;
            header.Stamp.StampDate = DateTime.Now.AddDays(-days);
            return header;
        }

        [Theory]
        [InlineData(true, 5, -5, 2, 10, false, "Rule passed.")]
        [InlineData(true, -1, -5, 2, 10, true, "License has expired.")]
        [InlineData(true, 5, 3, 2, 10, true, "License has not activated yet.")]
        [InlineData(true, 5, -5, 11, 10, true, "The number of days you can use this license has elapsed.")]
        [InlineData(false, -1, 3, 11, 10, false, "Rule passed.")]
        public void DateRule_DecidesByExpirationActivationAndDays(bool enabled, int expiresIn, int activatesIn, int stampedAgo, int days, bool failed, string message)
        {
            // Traced rows: the first is inside every limit (expires in 5 days, active since 5 days
            // ago, 2 of 10 days used) and passes. The second expired yesterday, the third
            // activates in 3 days, and the fourth has used 11 of 10 days. The last breaks all
            // three limits yet passes because the rule is disabled. The message check uses
            // StartsWith, so more text may follow.
            DateLicenseRule rule = new DateLicenseRule();
            rule.Enabled = enabled;
            rule.Expiration = DateTime.Now.AddDays(expiresIn);
            rule.Activation = DateTime.Now.AddDays(activatesIn);
            rule.Days = days;

            LicenseCheckResult result = rule.Passed(StampedDaysAgo(stampedAgo), typeof(LicensedComponent));
            Assert.Equal(failed, result.Failed);
            Assert.StartsWith(message, result.Message);
        }

        [Fact]
        public void DateRule_DaysLeft_CountsFromTheStamp()
        {
            DateLicenseRule rule = new DateLicenseRule();
            rule.Days = 30;
            // Days minus days since the stamp: 30 - 4 = 26, and 30 - 32 = -2, going negative once
            // overdue. An unstamped header leaves all 30.
            Assert.Equal(26, rule.DaysLeft(StampedDaysAgo(4)));
            Assert.Equal(-2, rule.DaysLeft(StampedDaysAgo(32)));
            Assert.Equal(30, rule.DaysLeft(new LicenseHeader()));
        }

        [Theory]
        [InlineData(true, true, true, false)]
        [InlineData(true, true, false, true)]
        [InlineData(true, false, true, true)]
        [InlineData(false, false, false, false)]
        public void ScheduleRule_AllowsOnlyChosenDaysInsideTheWindow(bool enabled, bool wholeDay, bool today, bool failed)
        {
            ScheduleLicenseRule rule = new ScheduleLicenseRule();
            rule.Enabled = enabled;
            rule.Start = DateTime.Today;
            // The whole-day window runs from midnight to one tick before the next midnight. The
            // narrow window ends at today's midnight, so the current time is past it and the rule
            // fails even on a chosen day.
            rule.End = wholeDay ? DateTime.Today.AddDays(1).AddTicks(-1) : DateTime.Today;
            // Days is indexed from Monday. DayOfWeek counts Sunday as 0, and adding 6 modulo 7
            // maps Monday (1) to 0 and Sunday (0) to 6.
            rule.Days[((int)DateTime.Now.DayOfWeek + 6) % 7] = today;

            Assert.Equal(failed, rule.Passed(null, typeof(LicensedComponent)).Failed);
        }

        [Theory]
        [InlineData(null, false)]
        [InlineData("name", true)]
        [InlineData("version", true)]
        [InlineData("hash", true)]
        public void AssemblyRule_ChecksNameVersionAndHash(string wrong, bool failed)
        {
            Type type = typeof(LicensedComponent);
            AssemblyLicenseRule rule = new AssemblyLicenseRule();
            // The rule starts as an exact description of this test assembly: its full name, all
            // four version parts and a SHA-1 of its file.
            rule.AssemblyName = type.Assembly.FullName;
            Version version = type.Assembly.GetName().Version;
            rule.Major = version.Major;
            rule.Minor = version.Minor;
            rule.Build = version.Build;
            rule.Revision = version.Revision;
            using (FileStream file = File.OpenRead(type.Assembly.Location))
                rule.Hash = BitConverter.ToString(new SHA1CryptoServiceProvider().ComputeHash(file));

            if (wrong == "name") rule.AssemblyName = "Other, Version=1.0.0.0";
            if (wrong == "version") rule.Revision++;
            // Lower-casing the hash alone makes the rule fail, so the hash comparison is
            // case-sensitive; renaming the assembly or bumping the revision by one also fails.
            if (wrong == "hash") rule.Hash = rule.Hash.ToLower();

            Assert.Equal(failed, rule.Passed(null, type).Failed);
        }

        [Fact]
        public void IdentifierRule_PassesWithoutReadingTheMachine_WhenNothingIsSwitchedOn()
        {
            // A new rule is not enabled, and while it is off even a bad MAC passes. Switched on
            // with no check enabled, it also passes and its RuleString is empty.
            IdentifierLicenseRule rule = new IdentifierLicenseRule();
            rule.MACAddressEnabled = true;
            rule.MACAddress = "not-a-mac";
            Assert.False(rule.Passed(null, typeof(LicensedComponent)).Failed);

            rule.Enabled = true;
            rule.MACAddressEnabled = false;
            Assert.False(rule.Passed(null, typeof(LicensedComponent)).Failed);
            Assert.Equal("", rule.RuleString());
        }

        [Theory]
        [InlineData(Verifier.AND, true, true, true)]
        [InlineData(Verifier.AND, true, false, false)]
        [InlineData(Verifier.OR, false, true, true)]
        [InlineData(Verifier.OR, false, false, false)]
        public void RuleCollection_CombinesRulesWithAndOr(Verifier verifier, bool firstPasses, bool secondPasses, bool verified)
        {
            // Each rule expires tomorrow when it should pass and yesterday when it should fail.
            // DaysEnabled is off and activation lies in the past, so expiry alone decides. AND
            // needs both, so true and false give false; OR needs one, so false and true give true.
            LicenseRuleCollection lrc = new LicenseRuleCollection(verifier);
            lrc.BuildStub();
            foreach (bool passes in new[] { firstPasses, secondPasses })
            {
                DateLicenseRule rule = new DateLicenseRule();
                rule.DaysEnabled = false;
                rule.Expiration = DateTime.Now.AddDays(passes ? 1 : -1);
                rule.Activation = DateTime.Now.AddDays(-1);
                lrc.Add(rule);
            }

            Assert.Equal(verified, lrc.Verify(typeof(LicensedComponent)));
        }
    }

    public class RuleFormTests
    {
        // the editors are modal: each closes itself once shown
        static ILicenseRuleView CloseWhenShown(ILicenseRuleView view, DialogResult result)
        {
            Form form = (Form)view;
            form.Shown += delegate { form.DialogResult = result; };
            return view;
        }

        [Fact]
        public void IdentifierRuleForm_HandsBackTheRuleItEdits()
        {
            IdentifierLicenseRule rule = new IdentifierLicenseRule();
            rule.Enabled = true;
            rule.MACAddressEnabled = true;
            rule.MACAddress = "00-11-22-33-44-55";
            rule.IPAddress = "10.0.0.255";

            // With OK, EditRule hands back the very instance it was given, and its settings, shown
            // by RuleString and IPAddress, are unchanged. With Cancel, AddRule returns null.
            Assert.Same(rule, CloseWhenShown(rule.GetView(), DialogResult.OK).EditRule(rule));
            Assert.Equal("MAC: 00-11-22-33-44-55", rule.RuleString());
            Assert.Equal("10.0.0.255", rule.IPAddress);
            Assert.Null(CloseWhenShown(rule.GetView(), DialogResult.Cancel).AddRule());
        }

        [Fact]
        public void RuleDateTimeForm_HandsBackTheRuleItEdits()
        {
            DateLicenseRule rule = new DateLicenseRule();
            rule.Days = 30;
            rule.ActivationEnabled = false;
            string before = rule.RuleString();

            // OK without edits leaves RuleString as it was, and AddRule with OK yields a new
            // DateLicenseRule.
            Assert.Same(rule, CloseWhenShown(rule.GetView(), DialogResult.OK).EditRule(rule));
            Assert.Equal(before, rule.RuleString());
            Assert.IsType<DateLicenseRule>(CloseWhenShown(rule.GetView(), DialogResult.OK).AddRule());
        }

        [Theory]
        [InlineData(typeof(AssemblyLicenseRule))]
        [InlineData(typeof(ScheduleLicenseRule))]
        public void OtherRuleEditors_AddAndEditTheirRule(Type ruleType)
        {
            ILicenseRule rule = (ILicenseRule)Activator.CreateInstance(ruleType);
            string before = rule.RuleString();

            Assert.Same(rule, CloseWhenShown(rule.GetView(), DialogResult.OK).EditRule(rule));
            Assert.Equal(before, rule.RuleString());
            Assert.IsType(ruleType, CloseWhenShown(rule.GetView(), DialogResult.OK).AddRule());
            // Cancel makes EditRule return null instead of the rule.
            Assert.Null(CloseWhenShown(rule.GetView(), DialogResult.Cancel).EditRule(rule));
        }
    }
}
