/*
 * Starts an update check in one of two ways. For an admin install it sends a trigger message as
 * one JSON line over a named pipe to the updater service, waits for one JSON line back and reads
 * an exit code from it. Otherwise it has the native helper copy the updater binaries to a temp
 * folder and launches the updater from there. Failures on the pipe path are logged through the
 * native UI log and returned as UPDATE_ERROR_INVALID_PROCESS rather than thrown.
 */
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Pipes;
using System.Text;
using UpdaterServiceUtility.Models;

namespace NativeReceiverUpdaterHelper
{
    public class AutoUpdateHelper : IAutoUpdateHelper
    {
        /// <summary>
        /// Returned for every failure and for any reply other than a completed installation, so
        /// callers cannot tell these cases apart by the value.
        /// </summary>
        private const uint UPDATE_ERROR_INVALID_PROCESS = 2147483647u;
        private const string UpdaterServicePipeName = "UpdaterServicePipe-800fad42-1d0f-4f66-8e18-8a0938cdc721";
        /// <summary>
        /// Connect gives up after this many milliseconds and throws, which the surrounding catch
        /// turns into the error value.
        /// </summary>
        private const int PipeConnectionWaitTimeoutInMilliseconds = 5000;

        public void CheckForUpdatesUtil()
        {
            if (NativeUpdaterHelper.IsPreviousAdminInstall())
            {
                CheckForUpdates();
            }
            else
            {
                //Copy executables from Receiver location to temp location
                StringBuilder tempLocPath = new StringBuilder("", 260);
                // The builder is pre-sized to 260 characters for the native call to write the temp
                // folder path into.
                NativeUpdaterHelper.CopyAUBinariesToTempLoc(tempLocPath);

                // Start the updater process
                AdminCheckForUpdates(tempLocPath.ToString());
            }
        }

        /// <summary>
        /// Communicates with updater service and initiates auto update
        /// </summary>
        /// <returns>returns the exit code of the update installation</returns>
        public uint CheckForUpdates()
        {
            try
            {
                UpdateMessage updateMsg = new UpdateMessage()
                {
                    MessageType = MessageType.TriggerInstallation
                };
                string serializedUpdateMessage = JsonConvert.SerializeObject(updateMsg);
                // Yields the reply's exit code, or the error value if the pipe exchange fails at
                // any step.
                return CommunicateWithUpdaterService(serializedUpdateMessage);
            }
            catch (Exception ex)
            {
                NativeUpdaterHelper.WriteUILog($"Error occurred while triggering update validation and installation {ex}");
                return UPDATE_ERROR_INVALID_PROCESS;
            }
        }

        /// <summary>
        /// Runs updater from temp location admin session in end user session
        /// </summary>
        public void AdminCheckForUpdates(string tempLocPath)
        {
            try
            {
                Process currentProcess = new Process();

                currentProcess.StartInfo.FileName = Path.Combine(tempLocPath, "ObrotroReceiverUpdater.exe");
                currentProcess.StartInfo.Arguments = " fromsystray";
                // Launches the executable through the shell; the process is started but neither
                // awaited nor its exit code read.
                currentProcess.StartInfo.UseShellExecute = true;

                NativeUpdaterHelper.WriteUILog("Starting Updater with cmdLineArgs:  fromsystray");
                currentProcess.Start();
            }
            catch (Exception ex)
            {
                NativeUpdaterHelper.WriteUILog($"Error occured while starting updater process {ex}");
            }
        }

        private uint CommunicateWithUpdaterService(string serializedUpdateMessage)
        {
            NamedPipeClientStream pipeClient = null;

            try
            {
                pipeClient = new NamedPipeClientStream(".", UpdaterServicePipeName, PipeDirection.InOut);

                pipeClient.Connect(PipeConnectionWaitTimeoutInMilliseconds);
                // Set only after Connect because message read mode can only be applied to a
                // connected pipe.
                pipeClient.ReadMode = PipeTransmissionMode.Message;

                NativeUpdaterHelper.WriteUILog($"connecting to pipe: {UpdaterServicePipeName}");

                // Reader and writer share the one pipe stream; messages are newline-delimited, so
                // WriteLine and ReadLine frame each JSON message.
                StreamWriter writer = new StreamWriter(pipeClient);
                StreamReader reader = new StreamReader(pipeClient);

                writer.WriteLine(serializedUpdateMessage);
                // Flush pushes the buffered line onto the pipe before the blocking ReadLine that
                // follows; without it both sides could wait on each other.
                writer.Flush();

                NativeUpdaterHelper.WriteUILog($"Message sent to pipe - {UpdaterServicePipeName}: {serializedUpdateMessage}");
                return IsUpdateInstallationTriggered(reader, writer);
            }
            catch (Exception ex)
            {
                NativeUpdaterHelper.WriteUILog($"Communication with updater service failed: {ex}");
                NativeUpdaterHelper.WriteUILog($"Make sure CWA Updater Service is up and running.");
                return UPDATE_ERROR_INVALID_PROCESS;
            }
            finally
            {
                // Disposing in finally releases the pipe on success and failure alike; the reader
                // and writer are not disposed separately.
                pipeClient?.Dispose();
                NativeUpdaterHelper.WriteUILog($"Named pipe client resources disposed off successfully.");
            }
        }

        private uint IsUpdateInstallationTriggered(StreamReader reader, StreamWriter writer)
        {
            uint exitCode = UPDATE_ERROR_INVALID_PROCESS;
            // Blocks until the service writes a line; null means the pipe closed first.
            string jsonResponse = reader.ReadLine();

            if (string.IsNullOrWhiteSpace(jsonResponse))
            {
                NativeUpdaterHelper.WriteUILog($"Updater Service got disconnected or crashed.");
                return exitCode;
            }

            NativeUpdaterHelper.WriteUILog($"Message received from updater service as response of trigger update installation: {jsonResponse}");

            try
            {
                // Parsed first as the base message only to read its type, then parsed again as
                // InstallationMessage to get ExitCode.
                var namedPipeMessage = JsonConvert.DeserializeObject<NamedPipeMessage>(jsonResponse);

                if (namedPipeMessage.MessageType.Equals(MessageType.InstallationCompleted))
                {
                    var installationMessage = JsonConvert.DeserializeObject<InstallationMessage>(jsonResponse);
                    exitCode = installationMessage.ExitCode;
                    // Disconnect is sent only after a completed installation; any other message
                    // type keeps the initial error value.
                    SendDisconnectMessage(writer);
                }
                else if (namedPipeMessage.MessageType.Equals(MessageType.UpdateError))
                {
                    exitCode = UPDATE_ERROR_INVALID_PROCESS;
                }
            }
            catch (Exception ex)
            {
                NativeUpdaterHelper.WriteUILog($"Response of trigger update message parsing failed: {ex}");
                exitCode = UPDATE_ERROR_INVALID_PROCESS;
            }

            NativeUpdaterHelper.WriteUILog($"Update installation triggered by updater service: {exitCode}");
            return exitCode;
        }

        private void SendDisconnectMessage(StreamWriter writer)
        {
            // Failures here are logged and swallowed so the exit code already read still reaches
            // the caller.
            try
            {
                NamedPipeMessage disconnectMsg = new NamedPipeMessage()
                {
                    MessageType = MessageType.Disconnect
                };
                string serializedDisconnectMessage = JsonConvert.SerializeObject(disconnectMsg);

                writer.WriteLine(serializedDisconnectMessage);
                writer.Flush();

                NativeUpdaterHelper.WriteUILog($"Disconnect message sent to updater service: {serializedDisconnectMessage}");

            }
            catch (Exception ex)
            {
                NativeUpdaterHelper.WriteUILog($"Disconnect message sending to updater service failed: {ex}");
            }
        }
    }
}
