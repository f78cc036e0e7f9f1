/*
 * Checks what loading the mod reports and leaves behind. A good load must resolve every template,
 * register each created unit and faction, and add one sound category holding all of the mod's
 * sounds. Failed attempts must log a failure, stay not ready and register nothing. These cover a
 * missing template, a missing or damaged package, and a sound category that is already taken.
 */
using System.Linq;
using ModernizationPort;
using UModLoader;
using Xunit;

namespace Modernization.Tests
{
    public class LoadTests
    {
        [Fact]
        public void LoadResolvesTemplatesCreatesTunesAndRegisters()
        {
            LoadedGame.Ensure();
            var log = LoadedGame.Load.Log;
            Assert.Contains("Template preflight complete: 49 required names resolved.", log);
            Assert.Contains("Template weapons/Shield_Tower -> TowerShield", log);
            Assert.Contains("Template weapons/Thrown_Spear -> Javelin_Spear", log);
            Assert.DoesNotContain("failed", log);
            // Registered() counts two entries for each created unit and faction, so half of it
            // must equal their number.
            Assert.Equal(ULoader.CreatedUnits.Count + ULoader.CreatedFactions.Count, LoadedGame.Registered() / 2);
            var category = ServiceLocator.GetService<SoundPlayer>().soundBank.Categories.Single(c => c.categoryName == "Modernization");
            // The category's sound references and the keys of ObviZa.Sounds must be the same set,
            // whatever their order.
            Assert.Equal(ObviZa.Sounds.Keys.OrderBy(k => k), category.soundEffects.Select(s => s.soundRef).OrderBy(k => k));
        }

        [Fact]
        public void MissingTemplateStopsLoadingBeforeAnythingIsCreated()
        {
            var attempt = LoadedGame.MissingTemplate;
            Assert.Contains("Vanilla templates unavailable: blueprints/Clubber", attempt.Log);
            Assert.Contains("Loading Modernization failed", attempt.Log);
            Assert.False(attempt.Ready);
            Assert.Equal(0, attempt.Registered);
        }

        [Fact]
        public void MissingOrDamagedPackageStopsLoadingWithAReport()
        {
            Assert.Contains("FileNotFoundException", LoadedGame.MissingPackage.Log);
            Assert.Contains("Incorrect Modernization resources.", LoadedGame.DamagedPackage.Log);
            foreach (var attempt in new[] { LoadedGame.MissingPackage, LoadedGame.DamagedPackage })
            {
                Assert.Contains("Loading Modernization failed", attempt.Log);
                Assert.False(attempt.Ready);
                Assert.Equal(0, attempt.Registered);
            }
        }

        [Fact]
        public void TakenSoundCategoryRollsBackEveryCreatedUnitAndFaction()
        {
            var attempt = LoadedGame.BankConflict;
            // The seats note shows the load got past creating units before the category clash. A
            // count of zero then means everything already created was undone.
            Assert.Contains("Vehicle seats prepared", attempt.Log);
            Assert.Contains("Another Modernization audio category is already installed.", attempt.Log);
            Assert.False(attempt.Ready);
            Assert.Equal(0, attempt.Registered);
        }
    }
}
