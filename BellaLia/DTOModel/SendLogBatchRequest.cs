/*
 * Request body for a batch log upload: tracker log records keyed by string, starting as an empty
 * dictionary.
 */
using System.Collections.Generic;
using Elbeto.Admin.TrackerApplication.Dtos;

namespace BellaLia.DTOModel
{
    public class SendLogBatchRequest
    {
        public Dictionary<string, TrackerLogDTO> Records { get; set; } = new Dictionary<string, TrackerLogDTO>();
    }
}
