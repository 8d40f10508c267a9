// The backend replacement: the association's backend can't be had here, so this small ASP.NET Core
// API answers every route the app's services call, from data.json, and keeps what the app sends
// (attendance, cases) in memory. Mail it would send is written to standard output.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace Calrilio.Api
{
    public record Member(int Id, Guid CustomerGuid, string Username, string Password, string Email, string FirstName, string MiddleName, string LastName, DateTime? MembershipExpirationDate, Guid Chapter);
    public record Issue(string Title, string HbmIssueTitle, string HbmThumbnail, string EMagazine, DateTime IssueDate);
    public record Event(Guid EventSchedule, string IndexNumber, string Code, Guid? Chapter, string Title, DateTime Start);
    public record LinkUrl(string ContactUsUrl, string FaqUrl, string LiveChatUrl);
    public record Tool(string Title, string Description, string Url);
    public record Webinar(string Title, DateTime? Start, string Url);
    public record MobileVersion(string AndroidVersion, string IOSVersion, bool IsForceUpdate);
    public record ContactUsRequest(string FullName, string Email, string Message);
    public record Credentials(string Username, string Password);
    public record Data(List<Member> Members, List<Issue> Issues, List<Event> Events, LinkUrl ContactLinks, List<Tool> Tools, List<Webinar> Webinars, MobileVersion MobileVersion);

    public static class Backend
    {
        public static WebApplication Create(string[] args)
        {
            var data = JsonSerializer.Deserialize<Data>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json")));
            var attendance = new HashSet<(Guid schedule, int member)>();
            var cases = new List<ContactUsRequest>();

            var builder = WebApplication.CreateBuilder(args);
            builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
            var app = builder.Build();
            Member MemberById(int id) => data.Members.FirstOrDefault(m => m.Id == id);
            Member MemberByEmail(string email) => data.Members.FirstOrDefault(m => string.Equals(m.Email, email, StringComparison.OrdinalIgnoreCase));
            Member MemberByUsername(string username) => data.Members.FirstOrDefault(m => string.Equals(m.Username, username, StringComparison.OrdinalIgnoreCase));
            object Profile(Member m) => m with { Password = null };

            bool SendUsername(Member m)
            {
                if (m != null)
                    Console.WriteLine($"[mail] to {m.Email}: Your CALRILIO username is {m.Username}.");
                return m != null;
            }
            bool SendPasswordReset(Member m)
            {
                if (m != null)
                    Console.WriteLine($"[mail] to {m.Email}: Reset the password of {m.Username} with the link in this mail.");
                return m != null;
            }

            app.MapPost("/api/Member/Login", (Credentials c) =>
            {
                var m = MemberByUsername(c.Username);
                return m != null && m.Password == c.Password ? Results.Ok(Profile(m)) : Results.Unauthorized();
            });
            app.MapGet("/api/Member/Get/{id:int}", (int id) => MemberById(id) is Member m ? Results.Ok(Profile(m)) : Results.NotFound());

            app.MapPost("/api/ForgotUsername/SendForEmail", (string email) => SendUsername(MemberByEmail(email)));
            app.MapPost("/api/ForgotUsername/SendForId/{id:int}", (int id) => SendUsername(MemberById(id)));
            app.MapPost("/api/ForgotPassword/SendForEmail", (string email) => SendPasswordReset(MemberByEmail(email)));
            app.MapPost("/api/ForgotPassword/SendForUsername", (string username) => SendPasswordReset(MemberByUsername(username)));
            app.MapPost("/api/ForgotPassword/SendForId/{id:int}", (int id) => SendPasswordReset(MemberById(id)));

            app.MapGet("/api/Magazine/LatestIssue", () => data.Issues.OrderByDescending(i => i.IssueDate).First());
            app.MapGet("/api/Magazine/GetMagazineArchives", (Guid customerGuid) =>
                data.Members.Any(m => m.CustomerGuid == customerGuid) ? Results.Ok(data.Issues.OrderByDescending(i => i.IssueDate)) : Results.NotFound());

            app.MapGet("/api/Attendance/GetChapterReimbursementMeetings", (int year, int quarter, Guid chapter) =>
                data.Events.Where(e => e.Chapter == chapter && e.Start.Year == year && (e.Start.Month + 2) / 3 == quarter)
                    .Select(e => new { e.EventSchedule, e.Title, e.Start }));
            app.MapPost("/api/Attendance/MarkEventAttendance", (Guid? eventSchedule, string indexNumber, int customerId, int? officerMemberId) =>
            {
                var ev = data.Events.FirstOrDefault(e => eventSchedule != null ? e.EventSchedule == eventSchedule : e.IndexNumber == indexNumber);
                if (ev == null)
                    return new { IsMarked = false, Message = "Unknown event." };
                if (MemberById(customerId) == null || (officerMemberId != null && MemberById(officerMemberId.Value) == null))
                    return new { IsMarked = false, Message = "Unknown member." };
                if (!attendance.Add((ev.EventSchedule, customerId)))
                    return new { IsMarked = false, Message = "Attendance is already recorded." };
                return new { IsMarked = true, Message = $"Attendance recorded for {ev.Title}." };
            });
            app.MapGet("/api/Attendance/CheckEventLocalChapter", (string eventcode) =>
                data.Events.FirstOrDefault(e => e.Code == eventcode)?.Chapter != null);

            app.MapPost("/api/ContactUs/SendCaseQuery", (ContactUsRequest request) =>
            {
                if (string.IsNullOrWhiteSpace(request.Email) || string.IsNullOrWhiteSpace(request.Message))
                    return false;
                cases.Add(request);
                Console.WriteLine($"[case {cases.Count}] from {request.FullName} <{request.Email}>: {request.Message}");
                return true;
            });
            app.MapGet("/api/ContactUs/GetContactUsLinks", () => data.ContactLinks);
            app.MapGet("/api/MobileVersion/GetMobileVersion", () => data.MobileVersion);
            app.MapGet("/api/Tool/GetToolDetails", () => data.Tools);
            app.MapGet("/api/Webinar/Get", (string title, int customer) =>
                Results.Json(data.Webinars.FirstOrDefault(w => string.Equals(w.Title, title, StringComparison.OrdinalIgnoreCase))));
            return app;
        }

        public static void Main(string[] args)
        {
            if (!args.Contains("--urls"))
                args = args.Concat(new[] { "--urls", "http://localhost:5080" }).ToArray();
            Create(args).Run();
        }
    }
}
