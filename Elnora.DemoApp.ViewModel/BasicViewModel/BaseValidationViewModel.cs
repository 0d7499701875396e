/*
 * Abstract page base with an editable Name; each change raises notifications for both Name and
 * IsValid.
 */
namespace Elnora.DemoApp.ViewModel.BasicViewModel
{
    /// <summary>
    /// A page with a validated Name.
    /// </summary>
    public abstract class BaseValidationViewModel : ChildsHolderViewModel
    {
        private string _name = string.Empty;

        public string Name
        {
            get => _name;
            set
            {
                _name = value;
                OnPropertyChanged(() => Name);
                // A new Name can change what IsValid returns, so bindings on it are told to
                // re-read.
                OnPropertyChanged(() => IsValid);
            }
        }
    }
}
