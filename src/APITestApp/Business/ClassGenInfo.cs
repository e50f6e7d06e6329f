namespace APITestApp.Business
{
    public class ClassGenInfo
    {
        public string ClassName { get; set; }
    }
}
