using System.IO;
using System.Linq;
using Xunit;

namespace LorsaVio.Tests
{
    public class LocalDatabaseTests : PlugInTest
    {
        /// <summary>
        /// The first use makes the database file in the user's LorsaVioDatabase folder with the
        /// model's tables; a project and its scenes are kept from one context to the next.
        /// </summary>
        [SqliteFact]
        public void LocalDatabaseIsMadeOnFirstUseAndKeepsAProjectWithItsScenes()
        {
            Assert.True(File.Exists(Path.Combine(csSQLiteManager.path, "LorsaVioDatabase", "LorsaVio.sqlite")));
            long id;
            using (var model = new ModelNCSQLite())
            {
                var project = model.LocalProjects.Add(new LocalProject { Name = "Hull A", UiName = "Hull A" });
                model.SaveChanges();
                id = project.LocalProjectId;
                model.Scenes.Add(new Scene { Name = "Deck 1", LocalProjectId = id, x1 = 0, x2 = 1000, y1 = 0, y2 = 500, z1 = 0, z2 = 300 });
                model.SaveChanges();
            }
            using (var model = new ModelNCSQLite())
            {
                Assert.Equal("Hull A", model.LocalProjects.Single(p => p.LocalProjectId == id).Name);
                Scene scene = model.Scenes.Single(s => s.LocalProjectId == id);
                Assert.Equal(new[] { 0, 1000, 0, 500, 0, 300.0 }, new[] { scene.x1, scene.x2, scene.y1, scene.y2, scene.z1, scene.z2 });
            }
        }
    }
}
