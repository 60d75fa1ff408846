-- Cấu trúc CSDL McMix: dùng cho CSDL chính (ngân hàng câu hỏi, danh sách kỳ thi, mẫu in)
-- và CSDL kỳ thi (Data\<mã kỳ thi>\mcpart.dll). Kiểu khai báo quyết định kiểu .NET trả về:
-- guid -> Guid, bit -> bool, blob -> byte[], integer -> long, int -> int, real -> double, datetime -> DateTime.

CREATE TABLE Exam (ExamID guid PRIMARY KEY, ExamNbr text, Descr text, FirstExecuteDate datetime, ManagerName text,
  SecretaryName text, OptPaperCaption text, UsingGroupYN bit, Status text, Notes text, Version text);
CREATE TABLE ExamInfo (ExamID guid, ExamNbr text, Descr text, Version text, CreateDate datetime, Notes text);

CREATE TABLE Subject (SubjectID guid PRIMARY KEY, SubjectNbr text, Descr text, Prefix text, ParentID guid,
  NoOfQuestions int DEFAULT 0, NoOfAnswers int DEFAULT 4, NoOfAnswersMin int, NoOfAnswersMax int, AnswerOption bit,
  text1 text, text2 text, text3 text, text4 text, text5 text, Author text,
  ExecuteDate datetime, ExecuteTime datetime, ExecutingTimeAmt int,
  IsMerge bit DEFAULT 0, SubjectGroupID guid, StartGroup integer, MergeView bit DEFAULT 0, GroupCount int, Locked int DEFAULT 0,
  RoundMode int, MarkOpt int, From1 int, NoQuest1 int, From2 int, NoQuest2 int, From3 int, NoQuest3 int,
  Minus numeric, MaxPoint numeric, MinPoint numeric, roundToZero bit, skipMinus bit, quidiem text, SkipSwap bit,
  HeaderID guid, FooterID guid, TemplateID guid, ParQSpaceBefore int, ParMQSpaceBefore int, ParQLeftIndent real,
  ParMQLeftIndent real, ParFontSize int, ParFontName text,
  filemau text, cblank int, cdouble int, clogic bit, pfsbd int, pnsbd int, pfmade int, pnmade int, pftraloi int,
  pntraloi int, pflo int, pnlo int, pfimage int, pnimage int, pblank text, pdouble text,
  Double1 real, Double2 real, Double3 real, Double4 real, f_comucdo bit,
  CrtdDate datetime, CrtdUser text, CrtdPC text, CrtdProg text, LUpdDate datetime, LUpdUser text, LUpdPC text, LUpdProg text);

CREATE TABLE QClass (ClassID guid PRIMARY KEY, ClassNbr text, Descr text, SubjectID guid,
  CrtdDate datetime, CrtdUser text, CrtdPC text, CrtdProg text, LUpdDate datetime, LUpdUser text, LUpdPC text, LUpdProg text);
CREATE TABLE DiffDegree (DiffID int PRIMARY KEY, Descr text);
CREATE TABLE MentalityType (MentalityTypeID guid PRIMARY KEY, MentalityTypeNbr text, Descr text, SubjectID guid);

-- Câu hỏi: ở CSDL chính SubjectID = môn học ngân hàng; ở CSDL kỳ thi SubjectID = môn/đề thi chuẩn, OSubjectID = môn gốc
CREATE TABLE Question (QuestionID guid PRIMARY KEY, QuestionNbr text, SubjectID guid, OSubjectID guid, ParentID guid,
  Content blob, Question blob, Answer1 blob, Answer2 blob, Answer3 blob, Answer4 blob, Answer5 blob, CustomAnswer blob,
  NoOfAnswers integer DEFAULT 4, TheAnswer integer DEFAULT 0, MaxAnswerLen integer,
  Answer1SwapYN bit, Answer2SwapYN bit, Answer3SwapYN bit, Answer4SwapYN bit, Answer5SwapYN bit, SkipAnswersYN bit DEFAULT 0, GroupYN bit DEFAULT 0, ChildYN bit DEFAULT 0,
  ChildSwapYN bit DEFAULT 0, NoOfChildren integer, ChildOrderNo integer, GroupNo int, TestOrderNo int,
  ClassID guid, DiffID int, MentalityTypeID guid, Used int DEFAULT 0, QVersion text, InputDate datetime,
  HasMedia bit, MediaContent blob, MediaName text,
  DiffLvlSubjective real, DiffLvlAvgStat real, DistincLvlSubjective real, DistincLvlAvgStat real);

CREATE TABLE Matrix (MatrixID guid PRIMARY KEY, MatrixNbr text, Descr text, NoOfQuestions int, SubjectID guid);
CREATE TABLE MatrixDetail (MatrixID guid, ClassID guid, Num int, Type int, MentalID guid, DiffID int, GroupYN int);

CREATE TABLE PrintTemplate (TemplateID guid PRIMARY KEY, Descr text, Content blob, ParQSpaceBefore int,
  ParMQSpaceBefore int, ParQLeftIndent real, ParMQLeftIndent real, ParFontSize int, ParFontName text, HeaderID guid, FooterID guid);
CREATE TABLE HFFT (HFFTID guid PRIMARY KEY, Descr text, Content blob, headerYN bit);
CREATE TABLE Student (StudentCode text, StudentName text, Birthday text, ClassName text, text1 text);

CREATE TABLE SamplePaper (PaperID guid PRIMARY KEY, PaperNbr text, Descr text, CreatedDate datetime, ApprovedDate datetime,
  ApprovedBy text, LockedDate datetime, NoOfQuestions int, SelectedQuestion int, NoOfAnswers int);
CREATE TABLE SamplePaperQuestion (PaperID guid, QuestionID guid, GroupNo int);
CREATE TABLE SamplePaperSubject (SubjectID guid, PaperID guid, OrderNo int);
-- Nhóm câu hỏi của đề chuẩn: PaperID = SubjectID
CREATE TABLE SamplePaperGroup (PaperID guid, GroupNo int, Content blob);
CREATE TABLE StdPaper (PaperID guid PRIMARY KEY, SamplePaperID guid, OptSwapStrategy int, HeaderID guid, FooterID guid, TemplateID guid);

-- Đề hoán vị; SwapPaperQuestion.AnswerK = số thứ tự lựa chọn gốc đặt ở vị trí K
CREATE TABLE SwapPaper (PaperID guid PRIMARY KEY, PaperNbr text, SubjectID guid, StdPaperID guid, Content blob,
  LockedDate datetime, LockedBy text, LockedYN bit DEFAULT 0, HeaderID guid, FooterID guid, TemplateID guid);
CREATE TABLE SwapPaperQuestion (PaperID guid, QuestionID guid, OrderNo int, Answer1 integer, Answer2 integer,
  Answer3 integer, Answer4 integer, Answer5 integer, PRIMARY KEY (PaperID, QuestionID));

-- Dữ liệu chấm thi: mã đề, hoán vị, đáp án, bài làm, khoảng số báo danh
CREATE TABLE dethi (mamon text, made text, UNIQUE (mamon, made));
CREATE TABLE hoanvi (mamon text, made text, cauhoi integer, cautron integer, troncl1 text, troncl2 text, troncl3 text,
  troncl4 text, troncl5 text);
CREATE TABLE dapan (mamon text, made text, cauhoi integer, dapan text, diem numeric, diemtru numeric);
CREATE TABLE baithi (mamon text, mautin integer, sbdc text, sbd1 text, made text, made1 text, traloi text, traloi1 text,
  locham text, tenfile text, xoa int DEFAULT 0, diem real, diemtotal real, ketqua integer, sotrang integer);
CREATE TABLE ttlo (mamon text, sbdmin integer, sbdmax integer, thieu bit DEFAULT 0);

-- Danh sách câu hỏi (không gồm câu con) cho cây câu hỏi
CREATE VIEW vQQuestionListBrief AS SELECT q.QuestionID, q.QuestionNbr, q.SubjectID, q.OSubjectID, q.ClassID, c.ClassNbr,
  q.DiffID, q.MentalityTypeID, q.Used, q.GroupYN, q.ChildYN, q.NoOfChildren, q.NoOfAnswers, q.SkipAnswersYN, q.TheAnswer,
  q.QVersion, q.Answer1SwapYN, q.Answer2SwapYN, q.Answer3SwapYN, q.Answer4SwapYN, q.Answer5SwapYN, q.ChildSwapYN
  FROM Question q LEFT JOIN QClass c ON c.ClassID=q.ClassID WHERE ifnull(q.ChildYN,0)=0;
CREATE VIEW vQuestionInfo AS SELECT q.*, s.Descr SubjDescr, NULL f_phanban, NULL AuthorName, NULL ApprovedDate,
  NULL ApprovedBy, NULL LockedDate, NULL LUpdateDate, NULL LUpdateName, NULL ActiveSetDate, NULL ActiveSetBy, NULL TotalStatSample
  FROM Question q LEFT JOIN Subject s ON s.SubjectID=q.SubjectID;

-- Câu hỏi của đề hoán vị (dùng với bí danh swpq)
CREATE VIEW vSwapPaperQuestionAll AS SELECT a.PaperID, a.QuestionID, a.OrderNo, a.Answer1, a.Answer2, a.Answer3, a.Answer4,
  a.Answer5, q.QuestionNbr, q.NoOfAnswers, q.GroupYN, q.ChildYN, q.ChildSwapYN, q.ParentID, q.TheAnswer, q.Answer1SwapYN,
  q.Answer2SwapYN, q.Answer3SwapYN, q.Answer4SwapYN, q.Answer5SwapYN FROM SwapPaperQuestion a JOIN Question q ON q.QuestionID=a.QuestionID;
CREATE VIEW vSwapQuestionGroup AS SELECT a.PaperID, q.GroupNo, a.OrderNo, a.QuestionID
  FROM SwapPaperQuestion a JOIN Question q ON q.QuestionID=a.QuestionID;
CREATE VIEW vStdQuestionGroup AS SELECT SubjectID PaperID, GroupNo, TestOrderNo OrderNo, QuestionID FROM Question;
-- Nội dung in: đề chuẩn (PaperID = SubjectID, A1..A5 giữ nguyên) và đề hoán vị
CREATE VIEW vEPrintPaperContent AS SELECT q.*, q.SubjectID PaperID, q.TestOrderNo OrderNo, 1 A1, 2 A2, 3 A3, 4 A4, 5 A5 FROM Question q
  UNION ALL SELECT q.*, a.PaperID, a.OrderNo, a.Answer1, a.Answer2, a.Answer3, a.Answer4, a.Answer5
  FROM SwapPaperQuestion a JOIN Question q ON q.QuestionID=a.QuestionID;
CREATE VIEW vEPaperInfoAll AS SELECT p.PaperID, p.PaperNbr, s.ExecuteDate, s.ExecuteTime, s.ExecutingTimeAmt
  FROM SwapPaper p JOIN Subject s ON s.SubjectID=p.SubjectID
  UNION ALL SELECT SubjectID, SubjectNbr, ExecuteDate, ExecuteTime, ExecutingTimeAmt FROM Subject;

-- Hoán vị: câu (cauhoi) của đề chuẩn ở vị trí (cautron) của mã đề; troncl1..5 = lựa chọn gốc đặt ở A..E
CREATE VIEW _SwapInfo AS SELECT a.PaperID, q.SubjectID, s.SubjectNbr SPPaperNbr, p.PaperNbr SWPaperNbr, q.QuestionNbr,
  (SELECT count(*) FROM Question x WHERE x.SubjectID=q.SubjectID AND ifnull(x.GroupYN,0)=0 AND x.TestOrderNo<=q.TestOrderNo) cauhoi,
  (SELECT count(*) FROM SwapPaperQuestion y JOIN Question z ON z.QuestionID=y.QuestionID
    WHERE y.PaperID=a.PaperID AND ifnull(z.GroupYN,0)=0 AND y.OrderNo<=a.OrderNo) cautron,
  substr('ABCDE',a.Answer1,1) troncl1, substr('ABCDE',a.Answer2,1) troncl2, substr('ABCDE',a.Answer3,1) troncl3,
  substr('ABCDE',a.Answer4,1) troncl4, substr('ABCDE',a.Answer5,1) troncl5, substr('ABCDE',q.TheAnswer,1) dapan,
  CASE q.TheAnswer WHEN a.Answer1 THEN 'A' WHEN a.Answer2 THEN 'B' WHEN a.Answer3 THEN 'C' WHEN a.Answer4 THEN 'D'
    WHEN a.Answer5 THEN 'E' ELSE '' END dapanhv
  FROM SwapPaperQuestion a JOIN Question q ON q.QuestionID=a.QuestionID JOIN SwapPaper p ON p.PaperID=a.PaperID
  JOIN Subject s ON s.SubjectID=q.SubjectID WHERE ifnull(q.GroupYN,0)=0;
CREATE VIEW ____ExportHoanvi AS SELECT SPPaperNbr Mamon, SWPaperNbr Made, cauhoi Cauhoi, cautron Cautron, troncl1, troncl2,
  troncl3, troncl4, troncl5 FROM _SwapInfo;
CREATE VIEW ____ExportDethi AS SELECT s.SubjectNbr mamon, p.PaperNbr made FROM SwapPaper p JOIN Subject s ON s.SubjectID=p.SubjectID;
CREATE VIEW ____ExportDapan AS SELECT s.SubjectNbr mamon,
  (SELECT count(*) FROM Question x WHERE x.SubjectID=q.SubjectID AND ifnull(x.GroupYN,0)=0 AND x.TestOrderNo<=q.TestOrderNo) cauhoi,
  substr('ABCDE',q.TheAnswer,1) dapan FROM Question q JOIN Subject s ON s.SubjectID=q.SubjectID WHERE ifnull(q.GroupYN,0)=0;

-- Bài làm: số báo danh, mã đề, trả lời đã sửa (sbd1, made1, traloi1) thay cho bản nhận dạng; traloi0 = bản nhận dạng
CREATE VIEW vBaithi AS SELECT mamon, mautin, ifnull(nullif(sbd1,''),sbdc) sbd, ifnull(nullif(made1,''),made) made,
  ifnull(nullif(traloi1,''),traloi) traloi, traloi traloi0, xoa, diem, diemtotal, ketqua, locham, tenfile, sotrang,
  '' loide, '' loisbd, '' loitrung, '' loibl, 0 slblk, 0 sldbl FROM baithi;
-- Biên bản sửa bài làm: 1 sửa trả lời, 2 sửa số báo danh, 3 sửa mã đề, 4 thêm bài, 5 xóa bài
CREATE VIEW vBienban AS SELECT 1 gid, b.mamon, b.mautin, b.sbdc sbd, b.made, b.traloi1 traloi, s.Descr descr FROM baithi b
  LEFT JOIN Subject s ON s.SubjectNbr=b.mamon WHERE ifnull(b.traloi1,'')<>ifnull(b.traloi,'') AND ifnull(b.traloi1,'')<>'' AND ifnull(b.xoa,0)=0
  UNION ALL SELECT 2, b.mamon, b.mautin, b.sbdc||' -> '||b.sbd1, b.made, NULL, s.Descr FROM baithi b
  LEFT JOIN Subject s ON s.SubjectNbr=b.mamon WHERE ifnull(b.sbd1,'')<>ifnull(b.sbdc,'') AND ifnull(b.sbd1,'')<>'' AND ifnull(b.xoa,0)=0
  UNION ALL SELECT 3, b.mamon, b.mautin, b.sbdc, b.made||' -> '||b.made1, NULL, s.Descr FROM baithi b
  LEFT JOIN Subject s ON s.SubjectNbr=b.mamon WHERE ifnull(b.made1,'')<>ifnull(b.made,'') AND ifnull(b.made1,'')<>'' AND ifnull(b.xoa,0)=0
  UNION ALL SELECT CASE b.xoa WHEN 1 THEN 4 ELSE 5 END, b.mamon, b.mautin, ifnull(b.sbd1,b.sbdc), ifnull(b.made1,b.made), ifnull(b.traloi1,b.traloi), s.Descr
  FROM baithi b LEFT JOIN Subject s ON s.SubjectNbr=b.mamon WHERE b.xoa IN (1,-1);

INSERT INTO DiffDegree VALUES (1,'Dễ'), (2,'Trung bình dễ'), (3,'Trung bình'), (4,'Trung bình khó'), (5,'Khó');
-- Mẫu trang in, đầu trang, chân trang mặc định (PublicVars.DefaultTemplate/DefaultHeader/DefaultFooter)
-- (RTF; đầu trang: {dethi_text1} / {dethi_text2} / ĐỀ THI {TENKYTHI} / Môn: {TENMON} / Thời gian làm bài: {EXECTIMEAMT} phút - Ngày thi: {EXECDATE} {EXECTIME}
--  / {dethi_text3} {dethi_text4} {dethi_text5} / Mã đề: {MADE}; chân trang: - - - HẾT - - -)
INSERT INTO PrintTemplate (TemplateID, Descr, Content) VALUES (X'00000000000000000000000000000001', 'Mẫu mặc định', CAST('{\rtf1\ansi }' AS BLOB));
INSERT INTO HFFT (HFFTID, Descr, headerYN, Content) VALUES (X'00000000000000000000000000000002', 'Đầu trang mặc định', 1, CAST('{\rtf1\ansi
\{dethi_text1\}\par \{dethi_text2\}\par \u272?\u7872? THI \{TENKYTHI\}\par M\u244?n: \{TENMON\}\par
Th\u7901?i gian l\u224?m b\u224?i: \{EXECTIMEAMT\} ph\u250?t - Ng\u224?y thi: \{EXECDATE\} \{EXECTIME\}\par
\{dethi_text3\} \{dethi_text4\} \{dethi_text5\}\par M\u227? \u273?\u7873?: \{MADE\}\par}' AS BLOB)),
  (X'00000000000000000000000000000003', 'Chân trang mặc định', 0, CAST('{\rtf1\ansi - - - H\u7870?T - - -\par}' AS BLOB));
