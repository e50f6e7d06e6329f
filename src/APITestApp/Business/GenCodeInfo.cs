/*
 * Describes one generation job: its name, output folder and file, its model, module and project
 * names, and whether to generate it.
 */
namespace APITestApp.Business
{
    public class GenCodeInfo
    {
        public string JobName { get; set; }
        public string Folder { get; set; }
        public string FileName { get; set; }
        public string ModelName { get; set; }
        public string ModuleName { get; set; }
        public string ProjectName { get; set; }
        public bool IsGen { get; set; }
    }
}
