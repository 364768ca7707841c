// Stand-in for the eADMIT server: the services only import and export use.
// WmReportDefinition (folders, report definitions, schedules), WmMyProspectPage (pages) and
// WmRemoteAutoDownload (auto-download settings).

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using EAdmitServer.State;
using Rep = IxveMex.eADMIT.Editors_v3.WebServices.WmReportDefinition;
using Mp = IxveMex.eADMIT.Editors_v3.WebServices.WmMyProspectPage;
using Rad = IxveMex.eADMIT.Editors_v3.WebServices.WmRemoteAutoDownload;

namespace EAdmitServer.Services
{
    /// <summary>WmReportDefinition. Documents are keyed by their full path (path + "/" + name); creating an existing one replaces it.</summary>
    public sealed class ReportDefinitionService
    {
        readonly ServerState _s;

        public ReportDefinitionService(ServerState state) { _s = state; }

        public Rep.Folder[] getAllFolders() { return _s.Folders.ToArray(); }
        public Rep.WmReportDefValue[] getAllReportDefs() { return _s.ReportDefs.ToArray(); }
        public Rep.WmScheduleValue[] getAllSchedules() { return _s.Schedules.ToArray(); }

        public void createAllFolders(Rep.Folder[] in0)
        {
            _s.Require("DataImport");
            var incoming = Items(in0);
            // Parents first, so a batch may hold a folder and its subfolders.
            foreach (Rep.Folder f in incoming.OrderBy(f => Documents.Depth(Documents.FullPath(f))))
            {
                Documents.CheckName(f);
                string parent = Documents.Normalize(f.path);
                if (parent != "/" && !_s.Folders.Any(x => Documents.FullPath(x) == parent))
                    throw new ServerFault("Folder.noParent", "Folder '{0}': the parent folder '{1}' does not exist", Documents.FullPath(f), parent);
                Rep.Folder existing = _s.Folders.FirstOrDefault(x => Documents.FullPath(x) == Documents.FullPath(f));
                Rep.Folder copy = ObjectXml.Copy(f);
                copy.path = parent;
                copy.folderPk = new Rep.WmFolderKey { documentType = "Folder", id = existing != null && existing.folderPk != null ? existing.folderPk.id : _s.NextDocumentId++ };
                Documents.Replace(_s.Folders, existing, copy);
            }
        }

        public void createAllRepDefs(Rep.WmReportDefValue[] in0)
        {
            _s.Require("DataImport");
            var incoming = Items(in0);
            foreach (Rep.WmReportDefValue r in incoming)
            {
                Documents.CheckName(r);
                CheckFolder(r.path, Documents.FullPath(r));
                if (r.dataSourcePk != null && !string.IsNullOrEmpty(r.dataSourcePk.name) && _s.FindDataSource(r.dataSourcePk.name) == null)
                    throw new ServerFault("ReportDef.noDataSource", "Report definition '{0}': data source '{1}' does not exist", Documents.FullPath(r), r.dataSourcePk.name);
            }
            foreach (Rep.WmReportDefValue r in incoming)
            {
                Rep.WmReportDefValue existing = _s.ReportDefs.FirstOrDefault(x => Documents.FullPath(x) == Documents.FullPath(r));
                Rep.WmReportDefValue copy = ObjectXml.Copy(r);
                copy.path = Documents.Normalize(r.path);
                copy.reportDefPk = new Rep.WmReportDefPk { documentType = "ReportDefinition", id = existing != null && existing.reportDefPk != null ? existing.reportDefPk.id : _s.NextDocumentId++ };
                Rep.Folder folder = _s.Folders.FirstOrDefault(x => Documents.FullPath(x) == copy.path);
                if (copy.reportSpec != null && folder != null)
                    copy.reportSpec.folderPk = ObjectXml.Copy(folder.folderPk);
                Documents.Replace(_s.ReportDefs, existing, copy);
            }
        }

        public void createAllSchedules(Rep.WmScheduleValue[] in0)
        {
            _s.Require("DataImport");
            var incoming = Items(in0);
            foreach (Rep.WmScheduleValue sc in incoming)
            {
                Documents.CheckName(sc);
                CheckFolder(sc.path, Documents.FullPath(sc));
            }
            foreach (Rep.WmScheduleValue sc in incoming)
            {
                Rep.WmScheduleValue existing = _s.Schedules.FirstOrDefault(x => Documents.FullPath(x) == Documents.FullPath(sc));
                Rep.WmScheduleValue copy = ObjectXml.Copy(sc);
                copy.path = Documents.Normalize(sc.path);
                copy.schedulePk = new Rep.WmSchedulePk { documentType = "Schedule", id = existing != null && existing.schedulePk != null ? existing.schedulePk.id : _s.NextDocumentId++ };
                // The schedule's report definition is named by docDependPath/docDependName; its id
                // on this server replaces the one from the exporting server.
                if (!string.IsNullOrEmpty(sc.docDependName))
                {
                    string dep = Documents.Join(sc.docDependPath, sc.docDependName);
                    Rep.WmReportDefValue def = _s.ReportDefs.FirstOrDefault(x => Documents.FullPath(x) == dep);
                    if (def == null)
                        throw new ServerFault("Schedule.noReportDef", "Schedule '{0}': report definition '{1}' does not exist", Documents.FullPath(sc), dep);
                    copy.reportDefPk = ObjectXml.Copy(def.reportDefPk);
                }
                Documents.Replace(_s.Schedules, existing, copy);
            }
        }

        void CheckFolder(string path, string doc)
        {
            string p = Documents.Normalize(path);
            if (p != "/" && !_s.Folders.Any(x => Documents.FullPath(x) == p))
                throw new ServerFault("Document.noFolder", "'{0}': folder '{1}' does not exist", doc, p);
        }

        static List<T> Items<T>(T[] items) where T : class
        {
            if (items == null) throw ServerFault.Missing("Documents");
            return items.Where(x => x != null).ToList();
        }
    }

    /// <summary>WmMyProspectPage. Pages are keyed by their full path; exportPages/importPages carry them as XML text.</summary>
    public sealed class MyProspectPageService
    {
        readonly ServerState _s;

        public MyProspectPageService(ServerState state) { _s = state; }

        public Mp.Page[] getAllPages() { return _s.Pages.ToArray(); }

        public void createPages(Mp.Page[] in0)
        {
            _s.Require("DataImport");
            if (in0 == null) throw ServerFault.Missing("Pages");
            Store(in0.Where(p => p != null).ToList());
        }

        public string exportPages()
        {
            var sb = new StringBuilder();
            var settings = new XmlWriterSettings { OmitXmlDeclaration = true, Indent = false };
            using (XmlWriter w = XmlWriter.Create(sb, settings))
            {
                w.WriteStartElement("Pages");
                foreach (Mp.Page p in _s.Pages)
                    ObjectXml.Write(w, "Page", p, typeof(Mp.Page));
                w.WriteEndElement();
            }
            return sb.ToString();
        }

        public void importPages(string in0)
        {
            _s.Require("DataImport");
            if (string.IsNullOrEmpty(in0)) throw ServerFault.Missing("Page data");
            var doc = new XmlDocument { XmlResolver = null };
            List<Mp.Page> pages;
            try
            {
                doc.LoadXml(in0);
                XmlElement root = doc.DocumentElement;
                pages = root.LocalName == "Page"
                    ? new List<Mp.Page> { ObjectXml.Read<Mp.Page>(root) }
                    : root.ChildNodes.OfType<XmlElement>().Select(e => ObjectXml.Read<Mp.Page>(e)).ToList();
            }
            catch (Exception e) when (e is XmlException || e is FormatException || e is InvalidCastException)
            {
                throw new ServerFault("Pages.invalid", "The page data cannot be read: {0}", e.Message);
            }
            Store(pages);
        }

        void Store(List<Mp.Page> pages)
        {
            foreach (Mp.Page p in pages)
            {
                if (string.IsNullOrEmpty(p.name)) throw ServerFault.Missing("Page name");
            }
            foreach (Mp.Page p in pages)
            {
                Mp.Page existing = _s.Pages.FirstOrDefault(x => Documents.Join(x.path, x.name) == Documents.Join(p.path, p.name));
                Mp.Page copy = ObjectXml.Copy(p);
                copy.path = Documents.Normalize(p.path);
                copy.pagePk = new Mp.WmPagePk { documentType = "Page", id = existing != null && existing.pagePk != null ? existing.pagePk.id : _s.NextDocumentId++ };
                copy.changed = DateTime.Now;
                Documents.Replace(_s.Pages, existing, copy);
            }
        }
    }

    /// <summary>WmRemoteAutoDownload. Settings are keyed by (data source, schedule id).</summary>
    public sealed class RemoteAutoDownloadService
    {
        readonly ServerState _s;

        public RemoteAutoDownloadService(ServerState state) { _s = state; }

        public Rad.RemoteAutoDownload[] getAllSettings() { return _s.AutoDownloads.ToArray(); }

        /// <summary>Stores the settings and returns how many were stored; a setting for an unknown data source is stored as not valid.</summary>
        public int importSettings(Rad.RemoteAutoDownload[] in0)
        {
            _s.Require("DataImport");
            if (in0 == null) throw ServerFault.Missing("Settings");
            int n = 0;
            foreach (Rad.RemoteAutoDownload r in in0.Where(x => x != null))
            {
                if (string.IsNullOrEmpty(r.datasource)) throw ServerFault.Missing("Data source of an auto-download setting");
                Rad.RemoteAutoDownload copy = ObjectXml.Copy(r);
                DataSourceRec d = _s.FindDataSource(r.datasource);
                copy.valid = d != null && r.valid;
                if (d != null) copy.datasource = d.Value.name;
                _s.AutoDownloads.RemoveAll(x => ServerState.Ids.Equals(x.datasource, copy.datasource) && x.scheduleId == copy.scheduleId);
                _s.AutoDownloads.Add(copy);
                n++;
            }
            return n;
        }
    }

    static class Documents
    {
        public static string Normalize(string path)
        {
            string p = (path ?? "").Replace('\\', '/').Trim();
            while (p.Contains("//")) p = p.Replace("//", "/");
            if (!p.StartsWith("/")) p = "/" + p;
            if (p.Length > 1 && p.EndsWith("/")) p = p.TrimEnd('/');
            return p.Length == 0 ? "/" : p;
        }

        public static string Join(string path, string name)
        {
            string p = Normalize(path);
            return (p == "/" ? "" : p) + "/" + (name ?? "");
        }

        public static string FullPath(Rep.Document d) { return Join(d.path, d.name); }

        public static int Depth(string fullPath) { return fullPath.Count(c => c == '/'); }

        public static void CheckName(Rep.Document d)
        {
            if (string.IsNullOrEmpty(d.name) || d.name.Contains("/"))
                throw new ServerFault("Document.name", "'{0}' is not a valid document name", d.name);
        }

        public static void Replace<T>(List<T> list, T existing, T replacement) where T : class
        {
            int i = existing == null ? -1 : list.IndexOf(existing);
            if (i >= 0) list[i] = replacement;
            else list.Add(replacement);
        }
    }
}
