/*
 * Sends attendance requests to the API: it fetches a chapter's meetings for a year and quarter,
 * checks an event code, and records attendance either by event schedule, customer and officer, or
 * by index number and customer. Each method first checks device connectivity and skips the request
 * when offline. Any exception is caught, and its message is stored in the inherited LastError. In
 * every case where the request is skipped or throws, the method returns its default value.
 */
using Calrilio.Membership.Models;
using Calrilio.Membership.Services.Base;
using Calrilio.Membership.Services.Interfaces;
using Calrilio.Membership.ViewModels;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Plugin.Connectivity;

namespace Calrilio.Membership.Services
{
    public class MarkAttendanceService : ServiceBase, IMarkAttendanceService
    {
        public async Task<List<ChapterReimbursementMeeting>> GetChapterMeetings(int year, int quarter, Guid chapterGuid)
        {
            // Stays null when offline or when the call throws, so callers must null-check the
            // list.
            List<ChapterReimbursementMeeting> _chapterMeetings = null;
            try
            {
                // When offline no request is made and LastError is not set here, so null alone
                // does not tell offline apart from a failure.
                if (CrossConnectivity.Current.IsConnected)
                {
                    _chapterMeetings = await GetAsync<List<ChapterReimbursementMeeting>>($"{ViewModelLocator.BaseApiAddress}/api/Attendance/GetChapterReimbursementMeetings?year={year}&quarter={quarter}&chapter={chapterGuid}");
                }
            }
            catch (Exception ex)
            {
                LastError = ex.Message;
            }
            return _chapterMeetings;
        }
        public async Task<AttendanceResponse> GetScanningResult(Guid eventSchedule, int CustomerId, int officerMemberId)
        {
            AttendanceResponse response = null;
            try
            {
                if (CrossConnectivity.Current.IsConnected)
                {
                    // The same three values go both into the query string and into a plain-text
                    // body.
                    StringContent content = new StringContent($"eventSchedule={eventSchedule}&customerId={CustomerId}&officerMemberId={officerMemberId}");
                    response = await PostAsync<AttendanceResponse>($"{ViewModelLocator.BaseApiAddress}/api/Attendance/MarkEventAttendance?eventSchedule={eventSchedule}&customerId={CustomerId}&officerMemberId={officerMemberId}", content);
                }

            }
            catch (Exception ex)
            {
                LastError = ex.Message;
            }
            return response;
        }
        public async Task<bool> GetTypeOfEvent(string eventCode)
        {
            // False comes back when offline, on an exception, or as the API's answer, so these
            // cases look the same to the caller.
            bool response = false;
            try
            {
                if (CrossConnectivity.Current.IsConnected)
                {
                    response = await GetAsync<bool>($"{ViewModelLocator.BaseApiAddress}/api/Attendance/CheckEventLocalChapter?eventcode={eventCode}");
                }

            }
            catch (Exception ex)
            {
                LastError = ex.Message;
            }
            return response;
        }
        
        /// <summary>
        /// Overload that posts to the same endpoint but identifies the attendee by index number
        /// instead of event schedule and officer.
        /// </summary>
        public async Task<AttendanceResponse> GetScanningResult(string indexNumber, int customerId)
        {
            AttendanceResponse response = null;
            try
            {
                if (CrossConnectivity.Current.IsConnected)
                {
                    StringContent content = new StringContent($"indexNumber={indexNumber}&customerId={customerId}");
                    response = await PostAsync<AttendanceResponse>($"{ViewModelLocator.BaseApiAddress}/api/Attendance/MarkEventAttendance?indexNumber={indexNumber}&customerId={customerId}", content);
                }

            }
            catch (Exception ex)
            {
                LastError = ex.Message;
            }
            return response;

        }
    }

}
