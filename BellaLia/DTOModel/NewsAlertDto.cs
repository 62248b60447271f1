/*
 * Plain record for one news alert, keeping both when it was created and the date it becomes
 * active.
 */
using System;
namespace BellaLia.DTOModel
{
    public class NewsAlertDto
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public DateTime CreationTime { get; set; }
        public DateTime ActiveDate { get; set; }
    }
}
