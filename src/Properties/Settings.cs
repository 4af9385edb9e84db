namespace LorsaVio.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Mono saves a setting that still holds its default as blank, so every setting is set
        /// to its own value first.
        /// </summary>
        public override void Save()
        {
            foreach (System.Configuration.SettingsProperty property in Properties)
            {
                this[property.Name] = this[property.Name];
            }
            base.Save();
        }
    }
}
