// Stand-in for the document store of Libronix.DigitalLibrary.Documents: documents live in memory for
// the life of the process; Open() gives the last saved state and Save() stores a copy of it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Libronix.DigitalLibrary.Documents
{
	public sealed class DocumentManager
	{
		public DocumentManager(string logosUserId) => LogosUserId = logosUserId;

		public string LogosUserId { get; }

		public event EventHandler<DocumentChangedEventArgs> DocumentChanged;

		public IEnumerable<DocumentInfo> GetDocuments(DocumentKind kind)
		{
			lock (m_lock)
				return m_documents.Values.Where(x => x.Kind == kind).ToList();
		}

		public DocumentInfo GetDocumentInfo(string documentId)
		{
			lock (m_lock)
				return documentId != null && m_documents.TryGetValue(documentId, out var info) ? info : null;
		}

		public Document CreateNewDocument(DocumentKind kind) =>
			Create(kind, DocumentSyncUtility.ConvertGuidToDocumentId(kind.Name, Guid.NewGuid()), kind.NewDocumentTitle).Open();

		public void CreateOrUpdate(DocumentKind kind, string documentId, string title)
		{
			var document = GetDocumentInfo(documentId)?.Open();
			if (document == null)
				Create(kind, documentId, title);
			else
			{
				document.Title = title;
				document.UpdateLastModified();
				document.Save();
			}
		}

		public T TryOpenDocument<T>(string documentId) where T : Document => GetDocumentInfo(documentId)?.Open() as T;

		public void DeleteDocument(DocumentInfo info)
		{
			bool removed;
			lock (m_lock)
				removed = m_documents.Remove(info.DocumentId);
			if (removed)
				OnDocumentChanged(info, DocumentChangedOperation.Deleted);
		}

		/// <summary>
		/// The proposed title if no other document has it, otherwise the first free "title (n)";
		/// the document being titled doesn't clash with itself.
		/// </summary>
		public string GenerateUniqueDocumentTitle(string proposedTitle, DocumentInfo info)
		{
			var title = proposedTitle ?? "";
			HashSet<string> taken;
			lock (m_lock)
				taken = new HashSet<string>(m_documents.Values.Where(x => x.DocumentId != info?.DocumentId).Select(x => x.Title), StringComparer.CurrentCultureIgnoreCase);
			var unique = title;
			for (int number = 2; taken.Contains(unique); number++)
				unique = $"{title} ({number})";
			return unique;
		}

		public DocumentKindManager GetDocumentKindManager(DocumentKind kind)
		{
			lock (m_lock)
			{
				if (!m_kindManagers.TryGetValue(kind, out var manager))
					m_kindManagers.Add(kind, manager = kind.CreateManager(this));
				return manager;
			}
		}

		internal void Save(Document document)
		{
			var info = document.Info;
			lock (m_lock)
			{
				info.Saved = document.Clone();
				info.Title = document.Title;
				info.LastModified = document.LastModified;
				m_documents[info.DocumentId] = info;
			}
			OnDocumentChanged(info, DocumentChangedOperation.Updated);
		}

		private DocumentInfo Create(DocumentKind kind, string documentId, string title)
		{
			var info = new DocumentInfo(this, kind, documentId) { Title = title, LastModified = DateTime.UtcNow };
			var document = kind.CreateDocument(info);
			document.Title = title;
			lock (m_lock)
			{
				info.Saved = document;
				m_documents.Add(documentId, info);
			}
			OnDocumentChanged(info, DocumentChangedOperation.Created);
			return info;
		}

		private void OnDocumentChanged(DocumentInfo info, DocumentChangedOperation operation) =>
			DocumentChanged?.Invoke(this, new DocumentChangedEventArgs(info, operation));

		private readonly object m_lock = new object();
		private readonly Dictionary<string, DocumentInfo> m_documents = new Dictionary<string, DocumentInfo>();
		private readonly Dictionary<DocumentKind, DocumentKindManager> m_kindManagers = new Dictionary<DocumentKind, DocumentKindManager>();
	}

	public sealed class DocumentKind
	{
		public DocumentKind(string name, string newDocumentTitle, Func<DocumentInfo, Document> createDocument, Func<DocumentManager, DocumentKindManager> createManager = null)
		{
			Name = name;
			NewDocumentTitle = newDocumentTitle;
			m_createDocument = createDocument;
			m_createManager = createManager ?? (manager => new DocumentKindManager());
		}

		public string Name { get; }

		public string NewDocumentTitle { get; }

		internal Document CreateDocument(DocumentInfo info) => m_createDocument(info);

		internal DocumentKindManager CreateManager(DocumentManager manager) => m_createManager(manager);

		private readonly Func<DocumentInfo, Document> m_createDocument;
		private readonly Func<DocumentManager, DocumentKindManager> m_createManager;
	}

	/// <summary>The manager of one document kind.</summary>
	public class DocumentKindManager
	{
	}

	public sealed class DocumentInfo
	{
		internal DocumentInfo(DocumentManager manager, DocumentKind kind, string documentId)
		{
			Manager = manager;
			Kind = kind;
			DocumentId = documentId;
		}

		public string DocumentId { get; }

		public DocumentKind Kind { get; }

		public string Title { get; internal set; }

		public DateTime LastModified { get; internal set; }

		/// <summary>A fresh copy of the last saved state.</summary>
		public Document Open() => Saved?.Clone();

		internal DocumentManager Manager { get; }

		internal Document Saved { get; set; }
	}

	public abstract class Document
	{
		protected Document(DocumentInfo info)
		{
			Info = info;
			LastModified = info.LastModified;
		}

		public string Title { get; set; }

		public DocumentInfo Info { get; }

		public void Save() => Info.Manager.Save(this);

		public void UpdateLastModified() => LastModified = DateTime.UtcNow;

		internal DateTime LastModified { get; private set; }

		/// <summary>A deep copy of this document's state.</summary>
		protected internal abstract Document Clone();

		/// <summary>Copies the title and timestamp onto a clone.</summary>
		protected T CloneBase<T>(T clone) where T : Document
		{
			clone.Title = Title;
			clone.LastModified = LastModified;
			return clone;
		}
	}

	public enum DocumentChangedOperation
	{
		NoOp,
		Created,
		Updated,
		Deleted,
	}

	public sealed class DocumentChangedEventArgs : EventArgs
	{
		public DocumentChangedEventArgs(DocumentInfo documentInfo, DocumentChangedOperation operation)
		{
			DocumentInfo = documentInfo;
			Operation = operation;
		}

		public DocumentInfo DocumentInfo { get; }

		public DocumentChangedOperation Operation { get; }
	}

	public static class DocumentSyncUtility
	{
		public static string ConvertGuidToDocumentId(string kindName, Guid guid) => "Document:" + kindName + ":" + guid.ToString("N");

		public static Guid ConvertDocumentIdToGuid(string documentId) => Guid.Parse(documentId.Substring(documentId.LastIndexOf(':') + 1));
	}
}
