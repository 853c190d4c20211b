// Stand-in for the prayer-list documents of Libronix.DigitalLibrary.Documents.PrayerList: prayers and
// their repeating schedules.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Libronix.DigitalLibrary.Documents.PrayerList
{
	public sealed class PrayerListDocument : Document
	{
		private PrayerListDocument(DocumentInfo info)
			: base(info)
		{
		}

		public static DocumentKind DocumentKind { get; } = new DocumentKind("PrayerList", "New Prayer List", info => new PrayerListDocument(info));

		public string GroupId { get; private set; }

		public PrayerList PrayerList { get; private set; } = new PrayerList();

		protected internal override Document Clone() =>
			CloneBase(new PrayerListDocument(Info) { GroupId = GroupId, PrayerList = PrayerList.Clone() });
	}

	public sealed class PrayerList
	{
		public IEnumerable<Prayer> Prayers => m_prayers;

		public void Add(Prayer prayer) => m_prayers.Add(prayer);

		public bool Remove(Prayer prayer) => m_prayers.Remove(prayer);

		internal PrayerList Clone()
		{
			var clone = new PrayerList();
			clone.m_prayers.AddRange(m_prayers.Select(x => x.Clone()));
			return clone;
		}

		private readonly List<Prayer> m_prayers = new List<Prayer>();
	}

	public enum PrayerStatus
	{
		Unsceduled,
		Scheduled,
		Answered,
	}

	public sealed class Prayer
	{
		/// <summary>A new prayer with its own id, prayed for daily from today until scheduled otherwise.</summary>
		public Prayer(string userId, IEnumerable<string> tags)
		{
			PrayerId = Guid.NewGuid();
			UserId = userId;
			m_tags = tags?.ToList() ?? new List<string>();
			IsPrayerOwner = true;
			m_modifiedDate = DateTimeOffset.UtcNow;
		}

		public Guid PrayerId { get; private set; }

		public string UserId { get; }

		public bool IsPrayerOwner { get; private set; }

		public string Title { get => m_title; set => Modify(ref m_title, value); }

		public string Notes { get => m_notes; set => Modify(ref m_notes, value); }

		public string Answer { get => m_answer; set => Modify(ref m_answer, value); }

		public IEnumerable<string> Tags => m_tags;

		public PrayerStatus Status => !string.IsNullOrEmpty(Answer) ? PrayerStatus.Answered : Repeat ? PrayerStatus.Scheduled : PrayerStatus.Unsceduled;

		public bool Repeat { get => m_repeat; set => Modify(ref m_repeat, value); }

		public DateTime? LastPrayedDate { get => m_lastPrayedDate; set => Modify(ref m_lastPrayedDate, value?.Date); }

		public DateTimeOffset ModifiedDate => m_modifiedDate;

		public PrayerFrequency Frequency { get; private set; } = new PrayerFrequency();

		/// <summary>A repeating, unanswered prayer whose schedule falls today and that wasn't yet prayed today.</summary>
		public bool NeedsPrayerToday() =>
			Repeat && Status != PrayerStatus.Answered && Frequency.AppliesForDate(DateTime.Today) && LastPrayedDate != DateTime.Today;

		internal Prayer Clone()
		{
			var clone = (Prayer) MemberwiseClone();
			clone.m_tags = m_tags.ToList();
			clone.Frequency = Frequency.Clone();
			return clone;
		}

		private void Modify<T>(ref T field, T value)
		{
			if (!EqualityComparer<T>.Default.Equals(field, value))
			{
				field = value;
				m_modifiedDate = DateTimeOffset.UtcNow;
			}
		}

		private string m_title;
		private string m_notes;
		private string m_answer;
		private bool m_repeat;
		private DateTime? m_lastPrayedDate;
		private List<string> m_tags;
		private DateTimeOffset m_modifiedDate;
	}

	public sealed class PrayerFrequency
	{
		public PrayerFrequencyLimiter Limiter { get; set; } = new PrayerFrequencyDay();

		public DateTime? StartDate { get; set; } = DateTime.Today;

		public bool StartDateSelected { get; set; }

		public DateTime? EndDate { get; set; } = DateTime.Today;

		public bool EndDateSelected { get; set; }

		/// <summary>
		/// Whether the schedule falls on the date: never before a selected start date or after a
		/// selected end date; otherwise as the limiter says, counted from the start date.
		/// </summary>
		public bool AppliesForDate(DateTime date)
		{
			date = date.Date;
			if (StartDateSelected && StartDate != null && date < StartDate.Value.Date)
				return false;
			if (EndDateSelected && EndDate != null && date > EndDate.Value.Date)
				return false;
			return (Limiter ?? new PrayerFrequencyDay()).AppliesForDate(date, (StartDate ?? date).Date);
		}

		internal PrayerFrequency Clone()
		{
			var clone = (PrayerFrequency) MemberwiseClone();
			clone.Limiter = Limiter?.Clone();
			return clone;
		}
	}

	public abstract class PrayerFrequencyLimiter
	{
		/// <summary>Every how many days, weeks, months or years; values below 1 count as 1.</summary>
		public int RecurrenceInterval { get; set; } = 1;

		internal int Interval => Math.Max(RecurrenceInterval, 1);

		internal abstract bool AppliesForDate(DateTime date, DateTime anchor);

		internal PrayerFrequencyLimiter Clone() => (PrayerFrequencyLimiter) MemberwiseClone();

		/// <summary>Whole periods from anchor to date fall on the interval (before the anchor too).</summary>
		internal bool IsOnInterval(int periods) => periods % Interval == 0;
	}

	public sealed class PrayerFrequencyDay : PrayerFrequencyLimiter
	{
		internal override bool AppliesForDate(DateTime date, DateTime anchor) => IsOnInterval((int) (date - anchor).TotalDays);
	}

	public sealed class PrayerFrequencyWeek : PrayerFrequencyLimiter
	{
		public bool Sunday { get; set; }
		public bool Monday { get; set; }
		public bool Tuesday { get; set; }
		public bool Wednesday { get; set; }
		public bool Thursday { get; set; }
		public bool Friday { get; set; }
		public bool Saturday { get; set; }

		internal override bool AppliesForDate(DateTime date, DateTime anchor)
		{
			var days = new[] { Sunday, Monday, Tuesday, Wednesday, Thursday, Friday, Saturday };
			var weekStart = anchor.AddDays(-(int) anchor.DayOfWeek);
			var weeks = (int) Math.Floor((date - weekStart).TotalDays / 7);
			return days[(int) date.DayOfWeek] && IsOnInterval(weeks);
		}
	}

	public enum PrayerFrequencyMonthOption
	{
		DayNumber,
		DayOfWeek,
	}

	public sealed class PrayerFrequencyMonth : PrayerFrequencyLimiter
	{
		public PrayerFrequencyMonthOption Option { get; set; }

		public int DayOfMonth { get; set; } = 1;

		public int OrdinalDayInMonth { get; set; } = 1;

		public DayOfWeek DayOfWeekInMonth { get; set; }

		internal override bool AppliesForDate(DateTime date, DateTime anchor)
		{
			if (!IsOnInterval((date.Year - anchor.Year) * 12 + date.Month - anchor.Month))
				return false;
			if (Option == PrayerFrequencyMonthOption.DayNumber)
				return date.Day == DayOfMonth;
			return date.DayOfWeek == DayOfWeekInMonth && (date.Day - 1) / 7 + 1 == OrdinalDayInMonth;
		}
	}

	public sealed class PrayerFrequencyYear : PrayerFrequencyLimiter
	{
		public DateTime? SpecificDate { get; set; }

		internal override bool AppliesForDate(DateTime date, DateTime anchor)
		{
			var specific = SpecificDate ?? anchor;
			return date.Month == specific.Month && date.Day == specific.Day && IsOnInterval(date.Year - anchor.Year);
		}
	}
}
