namespace FenteVo.Modules.TableTops.Helpers
{
    /// <summary>
    /// The CM TTX component alerts (PritavikComponentAlert ids, as CmpTtxHelper adds their steps), under
    /// the names CmpComponentAlertHelper reads.
    /// </summary>
    public enum ComponentAlert
    {
        WQMTeam = 10,
        ConSumerComplaintSystem = 20,
        PlantHealthSurveillance = 30,
        EnvironmentalSoundMonitoring = 40,
        SiteCharacterization = 50,
        Other = 60
    }

    /// <summary>
    /// The same ids under the names CmpComponentAlertTimeHelper reads (ComponentAlertInfo.AlertTypeId).
    /// </summary>
    public enum ComponentTypes
    {
        Wq = 10,
        Ccs = 20,
        Phs = 30,
        Esc = 40,
        Sce = 50,
        Other = 60
    }
}
