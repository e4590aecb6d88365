namespace PCSpaceCheck
{
    /// <summary>
    /// One folder of mapDrive's map: its full path and the bytes of all files under it.
    /// </summary>
    public class driveMap
    {
        public string path;
        public double size;
    }
}
