global using Wilma.Lib.V2.Models;
global using Wilma.Lib.V2.Models.Exams;
