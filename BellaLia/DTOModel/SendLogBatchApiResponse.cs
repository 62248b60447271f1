/*
 * Models the reply to a batch log upload: an envelope with success and authorization flags, a
 * Result with the outcome, and a Data block of per-file paths and counts.
 * SendLogBatchProcessResult is a separate summary for one batch, identified by BatchNumber.
 */
using System.Collections.Generic;

namespace BellaLia.DTOModel
{
    public class SendLogBatchApiResponse
    {
        public Result result { get; set; }
        /// <summary>
        /// With dynamic, these members accept any shape, but their members are not checked at
        /// compile time.
        /// </summary>
        public dynamic targetUrl { get; set; }
        public bool success { get; set; }
        public dynamic error { get; set; }
        public bool unAuthorizedRequest { get; set; }
        public bool __abp { get; set; }
    }

    /// <summary>
    /// Result and Data are namespace-level names, so any other type with either name in
    /// BellaLia.DTOModel conflicts with these.
    /// </summary>
    public class Result
    {
        public bool isSuccess { get; set; }
        public Data data { get; set; }
        public string errorMessage { get; set; }
        public dynamic exception { get; set; }
    }

    public class Data
    {
        public List<string> successfulFilePaths { get; set; }
        public List<string> failedFilePaths { get; set; }
        public int totalProcessed { get; set; }
        public int successCount { get; set; }
        public int failedCount { get; set; }
        public List<string> errorMessages { get; set; }
    }

    public class SendLogBatchProcessResult
    {
        public int BatchNumber { get; set; }
        public int TotalRecords { get; set; }
        public bool IsSuccess { get; set; }
        public string ErrorMessage { get; set; }
        /// <summary>
        /// Both path lists start empty, so callers can add to them without a null check.
        /// </summary>
        public List<string> SuccessfulFilePaths { get; set; } = new List<string>();
        public List<string> FailedFilePaths { get; set; } = new List<string>();
    }
}
