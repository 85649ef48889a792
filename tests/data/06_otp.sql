-- Sample data: OTPs the portal has sent.
REPLACE INTO tbl_OTP (PK_OTP_ID, Mobile_No, OTP, Purpose, Sent_Date) VALUES
 (1, '9000000001', '482913', 'Reprint Form', '2026-07-01 09:30:00'),
 (2, '9000000003', '105577', 'Registration', '2026-07-02 11:15:00');
