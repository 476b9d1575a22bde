namespace windowinvert.Properties
{
    internal sealed partial class Settings
    {
        public Settings()
        {
            // Mono saves a setting only when it has been assigned, and the lists are changed in
            // place: each list is assigned again before a save, so its changes are written. A
            // colour never assigned would be written empty and read back as Color.Empty.
            SettingsSaving += (sender, e) =>
            {
                foreach (global::System.Configuration.SettingsProperty property in Properties)
                {
                    if (property.PropertyType == typeof(global::System.Collections.Specialized.StringCollection)
                        || property.PropertyType == typeof(global::System.Drawing.Color))
                    {
                        this[property.Name] = this[property.Name];
                    }
                }
            };
        }
    }
}
