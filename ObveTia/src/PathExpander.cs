/*
 * Turns paths that begin with a bracketed token into real folder paths and checks whether the
 * result exists on disk. The static constructor resolves the SyreVan folder once for each registry
 * view, preferring the "SensoryDir" registry setting and otherwise expanding
 * "[programfiles]SyreVan". Expand replaces the token, and Exists expands the path, probes the
 * disk, and on a 64-bit OS retries with the 64-bit expansion.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Microsoft.Win32;
using SyreVan;
using Environment = System.Environment;

namespace ObveTia
{
    internal static class PathExpander
    {
        private static string _sensoryFolderX86;
        private static string _sensoryFolderX64;

        /// <summary>
        /// Runs once, on first use of the class; an exception here surfaces as
        /// TypeInitializationException on every later access to the class.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1065:DoNotRaiseExceptionsInUnexpectedLocations")]
        static PathExpander()
        {
            _sensoryFolderX86 = GetSensoryFolder(RegistryView.Registry32, false);
            _sensoryFolderX64 = GetSensoryFolder(RegistryView.Registry64, true);
        }

        /// <summary>
        /// The registry view picks where "SensoryDir" is read; the x64 flag only picks the log
        /// label and the fallback Program Files root.
        /// </summary>
        private static string GetSensoryFolder(RegistryView registryView, bool x64)
        {

            string folder = Configuration.RegistrySettings.Get("SensoryDir", registryView);
            if (!String.IsNullOrWhiteSpace(folder))
            {
                Logger.Instance.InfoFormat("SyreVan ({0}) folder determined from registry: {1}", x64 ? "x64" : "x86", folder);
                return folder;
            }
            else
            {
                return Expand(@"[programfiles]SyreVan", x64);
            }
        }

        public static Boolean Exists(String path, Boolean isFolder, Boolean x64 = false)
        {
            String fullPath = Expand(path, x64);
            if (isFolder)
            {
                if (Directory.Exists(fullPath))
                {
                    Logger.Instance.InfoFormat("Found folder '{0}'", fullPath);
                    return true;
                }
            }
            else
            {
                if (File.Exists(fullPath))
                {
                    Logger.Instance.InfoFormat("Found file '{0}'", fullPath);
                    return true;
                }
            }
            // The retry passes x64 = true, so the recursion is at most one level deep. For
            // "[programfiles]App" on 64-bit Windows, the GetFolderPath Program Files root is
            // checked first, then the ProgramW6432 one.
            return !x64 && Environment.Is64BitOperatingSystem && Exists(path,isFolder,true);
        }

        public static String Expand(String path, Boolean x64 = false)
        {
            Int32 leftBracketIndex = path.IndexOf('[');
            Int32 rightBracketIndex = path.IndexOf(']');
            // A path with no brackets is returned unchanged.
            if (leftBracketIndex != -1 && rightBracketIndex != -1)
            {
                // Only the first bracket pair is expanded; text before '[' is dropped. For
                // "[programfiles]SyreVan", left=0 and right=13, so the token is
                // "[programfiles]" and the remainder is "SyreVan".
                String token = path.Substring(leftBracketIndex, rightBracketIndex + 1 - leftBracketIndex);
                String remainder = path.Substring(rightBracketIndex + 1);
                switch (token)
                {
                    case "[sensorydir]":
                        token = x64 ? _sensoryFolderX64 : _sensoryFolderX86;
                        break;
                    case "[programfiles]":
                        // On a 32-bit OS, an x64 request falls back to the ordinary Program Files
                        // folder.
                        token =  x64 && Environment.Is64BitOperatingSystem ? Environment.GetEnvironmentVariable("ProgramW6432") : Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                        break;
                    case "[common_documents]":
                        token = Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments);
                        break;
                    default:
                        // The unrecognised token is kept as literal text and still joined with the
                        // remainder.
                        Logger.Instance.WarnFormat("Unrecognised path token: {0}", token);
                        break;
                }
                path = Path.Combine(token, remainder);
            }
            return path;
        }
    }
}
