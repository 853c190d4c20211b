using Libronix.DigitalLibrary.Documents;
using Libronix.Utility.Logging;

namespace Shared.Api {
	/// <summary>
	/// Process-wide singleton. Initialize must run before its properties are read; until then they
	/// are null.
	/// </summary>
	public sealed class MobileReaderAppApi {
		/// <summary>
		/// Private constructor to limit instantiation.
		/// </summary>
		private MobileReaderAppApi() => s_instance = this;

		/// <summary>
		/// Gets an instance for use as a singleton.
		/// </summary>
		public static MobileReaderAppApi Shared {
			get {
				// The lock keeps concurrent first reads from creating two instances.
				lock (s_lock) {
					if (s_instance == null) {
						s_instance = new MobileReaderAppApi();
					}
				}

				return s_instance;
			}
		}

		/// <summary>
		/// Required for initialization before references to the shared instance.
		/// </summary>
		public void Initialize(DocumentManager documentManager, Logos.DocumentSharing.Client.DocumentSharingClient documentSharingClient, ISermonsApiDataTypeReferenceMapper referenceMapper, IPlatformLibraryCatalog libraryCatalog, Logos.SermonWriterApi.Client.SermonWriterClient sermonWriterClient) {
			// Calling Initialize again replaces all five references, including with nulls if nulls
			// are passed.
			DocumentManager = documentManager;
			DocumentSharingClient = documentSharingClient;
			ReferenceMapper = referenceMapper;
			LibraryCatalog = libraryCatalog;
			SermonWriterClient = sermonWriterClient;
		}

        /// <summary>
        /// The document manager variable.
        /// </summary>
        public DocumentManager DocumentManager { get; private set; }

        public Logos.DocumentSharing.Client.DocumentSharingClient DocumentSharingClient { get; private set; }

        public ISermonsApiDataTypeReferenceMapper ReferenceMapper { get; private set; }

        public IPlatformLibraryCatalog LibraryCatalog { get; private set; }

        public Logos.SermonWriterApi.Client.SermonWriterClient SermonWriterClient { get; private set; }

		static readonly Logger Log = LogManager.GetLogger("MobileReaderAppApi");

		static readonly object s_lock = new();

		static MobileReaderAppApi s_instance;
	}
}
