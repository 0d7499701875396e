/*
 * Validates the Name property directly in the view model, which counts as valid only when Name
 * holds non-whitespace text.
 */
using System.Linq.Expressions;
using Elnora.DemoApp.ViewModel.BasicViewModel;
using Elnora.RubiksCube.Common.Attributes;

namespace Elnora.DemoApp.ViewModel
{
    [ValidateByManager(false)]
    public sealed class SimpleValidationViewModel : BaseValidationViewModel
    {
        protected override bool Valid()
        {
            return string.IsNullOrWhiteSpace(Validate(() => Name));
        }

        protected override string Validate(string propertyName)
        {
            switch (propertyName)
            {
                case nameof(Name):
                    if (string.IsNullOrWhiteSpace(Name)) return "Name can not be empty!";

                    return string.Empty;
            }

            // Any property other than Name yields an error message rather than an empty string.
            return $"Unknown '{propertyName}' property!";
        }

        protected override string DescriptionFile => "SimpleValidationDescription.txt";
    }
}
