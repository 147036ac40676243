/*
 * Per-site settings: the target bucket, the root ImagePath, and the wPath subfolder that is
 * combined with it to form the watched folder.
 */
using System;
namespace ImageCloudService
{
    [Serializable]
    public class ConfEnty
    {
        public string BucketName { get; set; }
        public string ImagePath { get; set; }
        public string wPath { get; set; }
    }
}
