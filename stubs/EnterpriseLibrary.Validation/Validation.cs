// Stand-in for the Validation Application Block of Enterprise Library (package EnterpriseLibrary.Validation),
// which the NuGet registry here does not serve. Only what Share.ashx.cs calls; the rules are the
// DataAnnotations attributes of the validated type, checked by System.ComponentModel.DataAnnotations.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    public static class Validation
    {
        public static ValidationResults Validate<T>(T target)
        {
            var failures = new List<System.ComponentModel.DataAnnotations.ValidationResult>();
            Validator.TryValidateObject(target, new ValidationContext(target), failures, true);
            var results = new ValidationResults();
            foreach (var failure in failures)
            {
                results.Add(new ValidationResult(failure.ErrorMessage));
            }
            return results;
        }
    }

    public class ValidationResults : IEnumerable<ValidationResult>
    {
        private readonly List<ValidationResult> results = new List<ValidationResult>();

        public bool IsValid
        {
            get { return results.Count == 0; }
        }

        internal void Add(ValidationResult result)
        {
            results.Add(result);
        }

        public IEnumerator<ValidationResult> GetEnumerator()
        {
            return results.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class ValidationResult
    {
        public ValidationResult(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }
}
