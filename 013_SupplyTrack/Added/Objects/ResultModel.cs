// Written for the build: no first-commit file holds ResultModel; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ResultModel
    {
        public List<string> Errors { get; } = new List<string>();
        public List<string> Results { get; } = new List<string>();
        /// <summary>Keeps the error; a result with errors is no success.</summary>
        public void AddError(string error) { Errors.Add(error); Success = false; }
        public void AddResult(string result) { Results.Add(result); }
        public bool Success { get; set; }
    }
}
