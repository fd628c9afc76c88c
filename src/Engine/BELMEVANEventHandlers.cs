/*
 * Declares delegate types for dataset import and dataset pack progress events.
 */
namespace ZalveTia.Engine
{
    public delegate void ImportDatasetProgressEventHandler(object sender, ImportDatasetProgressEventArgs e);

    public delegate void PackDatasetsProgressEventHandler(object sender, PackDatasetsProgressEventArgs e);
}
