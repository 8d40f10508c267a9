/*
 * Declares the attendance calls: the chapter meetings of a year and quarter for a chapter, a scan
 * recorded either by event schedule, customer and officer or by index number and customer, and a
 * check of an event code.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Calrilio.Membership.Models;

namespace Calrilio.Membership.Services.Interfaces
{
    public interface IMarkAttendanceService
    {
        Task<List<ChapterReimbursementMeeting>> GetChapterMeetings(int year, int quarter, Guid chapterGuid);
        Task<AttendanceResponse> GetScanningResult(Guid eventSchedule, int CustomerId, int officerMemberId);
        Task<bool> GetTypeOfEvent(string eventCode);
        Task<AttendanceResponse> GetScanningResult(string indexNumber, int customerId);
    }
}
