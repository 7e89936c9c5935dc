using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ZensaLor;
using ZensaLor.Common;
using ZensaLor.Core;
using ZensaLor.Core.Hl7;
using ZensaLor.Profile;
using ZensaLor.Views.HL7StandardView;
using NLog;

/// <summary>
/// Handles HL7 standard management and events (search)
/// </summary>
internal sealed class FieldSearchPresenter : ConfigurableBase
{
	private static readonly Logger log = LogManager.GetLogger("HL7StandardManager");

	private readonly StandardViewPanel view;
	private bool isSearching;
	/// <summary>
	/// Flat list of entries, one for each field of each segment followed by one for each of that
	/// field's data type members, built from cachedProvider and reused across searches.
	/// </summary>
	private readonly List<HL7QueryResults> cachedResults = new List<HL7QueryResults>(10000);
	/// <summary>
	/// The provider the cache was built from, compared by reference; null until the first search,
	/// so the first search always builds the cache.
	/// </summary>
	private IDocumentationProvider cachedProvider;
	public FieldSearchPresenter(StandardViewPanel view) : base(view)
	{
		this.view = view;
		this.view.SearchChanged += OnSearchChanged;

		AppServices.EventBus.Subscribe<PathMessageEventArgs>(AppEventKeys.PathMessageRaised, new EventHandler<PathMessageEventArgs>(OnPathMessageRaised), HandlerType.UserInterfaceAsync, this);
	}

	private void OnPathMessageRaised(object sender, PathMessageEventArgs e)
	{
		// F1 names no path: the selected one of the active tab is meant
		HL7Path path = e.Path.IsEmpty() ? AppServices.EventBus.Request(TaskEventKeys.PathResolvedKey, this).Path : e.Path;
		view.ShowView();
		view.DisplayQueryResults(path, QueryPath(path));
	}

	private void OnSearchChanged(object sender, EventArgs e)
	{
		// Application.DoEvents in Search can process a new SearchChanged while the cache is still
		// being built; this flag drops such nested calls.
		if (isSearching)
		{
			return;
		}

		try
		{
			isSearching = true;
			view.DisplayQueryResults(HL7Path.Empty, QuerySearch(view.SearchText, SearchType.Fields));
		}
		finally
		{
			isSearching = false;
		}
	}

	[NotNull]
	private List<HL7QueryResults> QueryPath([NotNull] HL7Path path)
	{
		List<HL7QueryResults> results = new List<HL7QueryResults>();
		try
		{
			Field segment = view.DocumentationProvider.GetField(path.Segment, path.Field);
			if (segment != null)
			{
				// The field itself comes first, then its data type members get component numbers
				// 1, 2, 3 in member order, because index is incremented before use.
				results.Add(new HL7QueryResults(view.DocumentationProvider, new HL7Path(path.Segment, 1, path.Field, 1), segment));
				int index = 0;
				foreach (DataTypeMember datatype in segment.DataType.DataMembers)
				{
					results.Add(new HL7QueryResults(view.DocumentationProvider, new HL7Path(path.Segment, 1, path.Field, 1, index += 1, 1), datatype));
				}
			}
		}
		catch (Exception ex)
		{
			log.Error("GUI_HL7_Standard_ErrTitle", ex.GetExceptionChain(false));
			// Any failure yields an empty list rather than the entries gathered so far.
			return new List<HL7QueryResults>();
		}

		return results;
	}

	[NotNull]
	private List<HL7QueryResults> QuerySearch([CanBeNull] string text, SearchType type)
	{
		try
		{
			view.ShowPlaceholder();
			return Search(text, type);
		}
		catch (Exception ex)
		{
			log.Error("GUI_HL7_Standard_ErrTitle", ex.GetExceptionChain(false));
			return new List<HL7QueryResults>();
		}
		finally
		{
			// Runs even when Search throws, so the placeholder never stays visible.
			view.HidePlaceholder();
		}
	}

	[NotNull]
	private List<HL7QueryResults> Search([CanBeNull] string text, SearchType type)
	{
		// A different provider reference invalidates every cached entry, so the list is cleared
		// and rebuilt in full.
		if (cachedProvider != view.DocumentationProvider)
		{
			cachedResults.Clear();

			foreach (Segment segment in view.DocumentationProvider.Segments)
			{
				// Processes pending UI messages between segments so the window stays responsive
				// during the build.
				Application.DoEvents();

				// Only non-null fields advance num, so a null entry does not use up a field
				// number.
				int num = 0;

				var defSeg = view.DocumentationProvider.GetSegment(segment.Name);
				foreach (Field field in defSeg.Fields)
				{
					if (field != null)
					{
						cachedResults.Add(new HL7QueryResults(view.DocumentationProvider, new HL7Path(defSeg.Name, 1, ++num, 1), field));
						int num2 = 0;
						foreach (DataTypeMember datatype in field.DataType.DataMembers)
						{
							cachedResults.Add(new HL7QueryResults(view.DocumentationProvider, new HL7Path(defSeg.Name, 1, num, 1, ++num2, 1), datatype));
						}
					}
				}
			}

			cachedProvider = view.DocumentationProvider;
		}

		string str = null;
		// Text of exactly three characters, such as "PID", becomes the prefix "PID.". Text with a
		// dash at index 3, such as "PID-5", is used unchanged.
		if (text.Length == 3)
		{
			str = text + '.';
		}
		else if (text.Length >= 4 && text[3] == '-')
		{
			str = text;
		}

		if (text.Length != 0)
		{
			return cachedResults.Where(e =>
			{
				if (str != null)
				{
					// The prefix test is applied only to entries whose Field is a Field, matched
					// against its string form.
					var field = e.Field as Field;

					if (field != null && e.Field.ToString().StartsWith(str, StringComparison.OrdinalIgnoreCase))
						return true;
				}

				// Every entry matches when its description contains the text, or when its data
				// type name starts with the text, both ignoring case.
				return
					e.Description.IndexOf(text, StringComparison.InvariantCultureIgnoreCase) >= 0 ||
					(e.Field.DataType != null && e.Field.DataType.Name != null &&
					 e.Field.DataType.Name.StartsWith(text, StringComparison.OrdinalIgnoreCase));
			}).ToList();
		}

		// Empty text returns the cache list itself, not a copy.
		return cachedResults;
	}
}
