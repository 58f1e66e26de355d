using System;
using System.ComponentModel;

namespace App.Licensing
{
    internal partial class CipherLicenseProvider
    {
        #region Methods

        /// <summary>
        /// The protection runtime's hook that every constructor reaches through
        /// LicenseManager.Validate: it starts the runtime and returns a licence for the type.
        /// </summary>
        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            Startup.Initializer.Initialize();
            return new TypeLicense(type);
        }

        // The helpers that DecryptString calls. The decoder is not part of this source, so each
        // one refuses.
        private static void ahy(object algorithm, object mode)
        {
            throw new NotSupportedException();
        }

        private static object ahu(object algorithm, object key, object iv)
        {
            throw new NotSupportedException();
        }

        private static object ago(object encoding, object text)
        {
            throw new NotSupportedException();
        }

        private static object ahl()
        {
            throw new NotSupportedException();
        }

        private static void ahx(object stream, object buffer, int offset, int count)
        {
            throw new NotSupportedException();
        }

        private static void afr(object stream)
        {
            throw new NotSupportedException();
        }

        private static object afs(object stream)
        {
            throw new NotSupportedException();
        }

        private static void aft(object stream)
        {
            throw new NotSupportedException();
        }

        private static object afu(object bytes)
        {
            throw new NotSupportedException();
        }

        #endregion

        /// <summary>
        /// The licence granted to a type. It carries no licence attribute of its own: validating it
        /// would call GetLicense again.
        /// </summary>
        private sealed class TypeLicense : License
        {
            private readonly string key;

            internal TypeLicense(Type type)
            {
                this.key = type.FullName;
            }

            public override string LicenseKey
            {
                get { return this.key; }
            }

            public override void Dispose()
            {
            }
        }
    }
}
