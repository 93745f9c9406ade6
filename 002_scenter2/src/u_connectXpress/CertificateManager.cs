/*
 * Keeps a local list of the module's security certificates, kept in step through AT commands.
 * Upload, Remove and RefreshList only send commands. OnCommandResponse, handed to the base class
 * through the overridden CommandResponse property, changes the list only on Ok responses. Each
 * change raises PropertyChanged for Certificates. Certificate types go over the wire as 0, 1 and
 * 2.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace s_center2.u_connectXpress
{
    public class CertificateManager : DeviceManager, INotifyPropertyChanged
    {
        public enum CertificateType
        {
            Root = 0,
            Client = 1,
            PrivateKey = 2,
        }

        public class Certificate
        {
            public Certificate(string name, CertificateType type)
            {
                Name = name;
                Type = type;
            }

            public string Name { get; }

            public CertificateType Type { get; }

            public override string ToString()
            {
                // Any type value outside the three members shows as "??".
                string abbreviation = Type switch
                {
                    CertificateType.Root => "CA",
                    CertificateType.Client => "CC",
                    CertificateType.PrivateKey => "PK",
                    _ => "??",
                };
                return abbreviation + ": " + Name;
            }
        }

        private const string UploadBinaryCommand = "AT+USECUB";
        private const string ListCommand = "AT+USECL?";
        private const string RemoveCommand = "AT+USECR";

        private readonly List<Certificate> certificates;

        public event PropertyChangedEventHandler PropertyChanged;

        public CertificateManager()
        {
            certificates = new List<Certificate>();
        }

        protected override Device.CommandResponseHandler CommandResponse => OnCommandResponse;

        /// <summary>
        /// Returns a read only list of security certificates.
        /// </summary>
        public IList<Certificate> Certificates => certificates.AsReadOnly();

        public void Upload(string name, CertificateType type, string password, IList<byte> certificateBytes)
        {
            // The name and password are wrapped in quotes. The password argument is dropped when
            // it is empty or null, and the certificate bytes go as the binary payload.
            Device.Command(string.IsNullOrEmpty(password)
                ? new AtCommand(
                    UploadBinaryCommand,
                    certificateBytes,
                    AtValue.From(ToInt(type)), AtValue.From($"\"{name}\""))
                : new AtCommand(
                    UploadBinaryCommand,
                    certificateBytes,
                    AtValue.From(ToInt(type)), AtValue.From($"\"{name}\""), AtValue.From($"\"{password}\"")));
        }

        public void Remove(Certificate certificate)
        {
            Device.Command(new AtCommand(
                RemoveCommand,
                AtValue.From(ToInt(certificate.Type)),
                AtValue.From($"\"{certificate.Name}\"")
            ));
        }

        public void RefreshList()
        {
            Device.Command(new AtCommand(
                ListCommand
            ));
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Any unknown number falls back to Root, so 5 becomes Root. ToInt is the inverse for the
        /// three members.
        /// </summary>
        private static CertificateType ToType(int i) => i switch
        {
            1 => CertificateType.Client,
            2 => CertificateType.PrivateKey,
            _ => CertificateType.Root,
        };

        private static int ToInt(CertificateType type) => type switch
        {
            CertificateType.Client => 1,
            CertificateType.PrivateKey => 2,
            _ => 0,
        };

        private void OnCommandResponse(Device d, AtCommand command, AtResponse response)
        {
            if (response.Status != AtStatus.Ok)
            {
                return;
            }
            if (command.Matches(UploadBinaryCommand))
            {
                // The entry is built from the sent command: argument 0 is the type and argument 1
                // is the name, trimmed by ClearBinary.
                certificates.Add(new Certificate(
                    ClearBinary(command[1]),
                    ToType(command[0].ToInt())));
                OnPropertyChanged(nameof(Certificates));
            }
            if (command.Matches(RemoveCommand))
            {
                // Every entry with the same name and type is removed, so duplicates go together.
                certificates.RemoveAll(
                    c => c.Name == command[1].ToUnquotedString() &&
                    c.Type == ToType(command[0].ToInt())
                    );
                OnPropertyChanged(nameof(Certificates));
            }
            if (command.Matches(ListCommand))
            {
                // The list is rebuilt from scratch, with one certificate per response line: value
                // 0 is the type and value 1 is the name.
                certificates.Clear();
                foreach (var line in response.Lines)
                {
                    // no results gives one line that is empty
                    if (line.Values.Count <= 0)
                    {
                        continue;
                    }

                    certificates.Add(new Certificate(
                        line[1].ToUnquotedString(),
                        ToType(line[0].ToInt())));
                }
                OnPropertyChanged(nameof(Certificates));
            }
        }

        /// <summary>
        /// The scan looks for the first quote after the first byte, not counting the last byte. The
        /// bytes from 0 up to and including that quote are then unquoted. For example, raw "ca"xyz
        /// gives ca. With no inner quote, the whole value is unquoted.
        /// </summary>
        private string ClearBinary(AtValue value)
        {
            var data = value.Raw;
            for (var i = 1; i < data.Count - 1; i++)
            {
                if (data[i] == '"')
                {
                    return AtValue.From(new Slice<byte>(data, 0, i + 1))
                        .ToUnquotedString();
                }
            }

            return value.ToUnquotedString();
        }
    }
}
