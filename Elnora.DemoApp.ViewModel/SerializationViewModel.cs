/*
 * Saves a collection of data objects to a user-chosen file with BinaryFormatter and loads it back
 * into the same collection. FileName drives both paths: the load command is enabled only when that
 * file exists, the save command only when the path passes character checks, and a validation rule
 * reports the same check to the view. On load, a nested SerializationBinder resolves each type
 * named in the stream and rejects any type outside a fixed allowed set. I/O failures in either
 * direction are shown through ShowError rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Elnora.DemoApp.Model;
using Elnora.RubiksCube.Common;
using System.Linq;
using Elnora.DemoApp.ViewModel.BasicViewModel;

namespace Elnora.DemoApp.ViewModel
{
    public sealed class SerializationViewModel : ChildsHolderViewModel
    {
        private string _fileName = string.Empty;

        public string FileName
        {
            get => _fileName;
            set
            {
                _fileName = value;
                OnPropertyChanged(() => FileName);
            }
        }

        private void SaveDataObjects()
        {
            try
            {
                // FileMode.Create truncates an existing file, so earlier contents are overwritten,
                // not appended to.
                using (var fs = File.Open(FileName, FileMode.Create))
                {
                    var formatter = new BinaryFormatter();
                    formatter.Serialize(fs, DataObjects);
                }
            }
            catch (IOException e)
            {
                // Only IOException is caught; serialization errors reach the caller.
                ShowError(e.Message);
            }
        }

        private void LoadDataObjects()
        {
            try
            {
                using (var fs = File.Open(FileName, FileMode.Open))
                {
                    var formatter = new BinaryFormatter { Binder = new DataObjectsBinder() };
                    // The root object must be an ICollection<SimpleDataObject>; any other root
                    // type makes this cast throw InvalidCastException, which is not caught here.
                    var loadedDataObjects = (ICollection<SimpleDataObject>)formatter.Deserialize(fs);
                    // Clearing happens only after deserialization and the cast succeed, so a
                    // failed load leaves DataObjects untouched; items are copied into the existing
                    // collection, so holders of that instance see the loaded items.
                    DataObjects.Clear();
                    foreach (var dataObject in loadedDataObjects)
                        DataObjects.Add(dataObject);
                }
            }
            catch (IOException e)
            {
                ShowError(e.Message);
            }
        }

        private bool IsValidFilename(string fileName)
        {
            if (string.IsNullOrWhiteSpace(fileName))
                return false;

            // Cross-joins every invalid file-name character with the characters of the name; any
            // match, such as the '/' in "a/b.bin", rejects it.
            if ((from invalidFileNameChar in Path.GetInvalidFileNameChars()
                 from c in fileName.ToCharArray()
                 where c == invalidFileNameChar
                 select invalidFileNameChar).Any())
                return false;

            return true;
        }

        private bool IsValidPathname(string path)
        {
            if (string.IsNullOrWhiteSpace(path))
                return false;

            if ((from invalidPathChar in Path.GetInvalidPathChars()
                 from c in path.ToCharArray()
                 where c == invalidPathChar
                 select invalidPathChar).Any())
                return false;

            return true;
        }

        /// <summary>
        /// Checks the whole string, then its directory part and file part separately. For
        /// C:\data\objs.bin both C:\data and objs.bin are tested; a bare objs.bin gives an empty
        /// directory, which IsValidPathname rejects, so a folder must be part of the name.
        /// </summary>
        private bool CheckForCorrectPath()
        {
            if (string.IsNullOrWhiteSpace(FileName))
                return false;
            if (FileName.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
                return false;
            if (!IsValidPathname(Path.GetDirectoryName(FileName)))
                return false;
            if (!IsValidFilename(Path.GetFileName(FileName)))
                return false;

            return true;
        }

        protected override void RegisterCommands()
        {
            base.RegisterCommands();
            // Load needs a file that already exists; save needs only a well-formed path, because
            // the file is created on save.
            RegisterCommand("LoadDataObjects", o => LoadDataObjects(), p => File.Exists(FileName));
            RegisterCommand("SaveDataObjects", o => SaveDataObjects(), p => CheckForCorrectPath());
        }

        protected override void RegisterValidationRules()
        {
            base.RegisterValidationRules();
            RegisterRule(() => FileName, () => !string.IsNullOrWhiteSpace(FileName) && CheckForCorrectPath(), "File name empty or invalid!");
        }

        protected override string DescriptionFile => "SerializationDescription.txt";

        private sealed class DataObjectsBinder : SerializationBinder
        {
            /// <summary>
            /// Type.GetType resolves the assembly-qualified name; an unresolvable or disallowed
            /// type stops the whole deserialization with SerializationException.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                var type = Type.GetType(typeName + ", " + assemblyName);
                if (type == null || !IsAllowed(type))
                    throw new SerializationException($"Type '{typeName}' is not allowed.");
                return type;
            }

            /// <summary>
            /// Allows any type from the model assembly, a few primitive-like types and string, and
            /// generic types from System.Collections.Generic or System.Collections.ObjectModel
            /// whose type arguments are allowed in turn, checked recursively; for example
            /// List&lt;SimpleDataObject&gt; passes while List&lt;object&gt; fails.
            /// </summary>
            private static bool IsAllowed(Type type)
            {
                if (type.Assembly == typeof(SimpleDataObject).Assembly)
                    return true;
                if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) ||
                    type == typeof(DateTime) || type == typeof(TimeSpan) || type == typeof(Guid))
                    return true;
                if (!type.IsGenericType ||
                    (type.Namespace != "System.Collections.Generic" && type.Namespace != "System.Collections.ObjectModel"))
                    return false;
                return type.GetGenericArguments().All(IsAllowed);
            }
        }
    }
}
