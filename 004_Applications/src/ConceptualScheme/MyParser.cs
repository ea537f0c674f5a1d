/*
 * Parses a text stream against a compiled GOLD grammar table loaded from the application's data
 * folder. Setup must run once before any call to Parse, because both use the same parser instance
 * and its loaded tables. Parse pulls one parser message at a time until the input is accepted or
 * an error occurs. On each reduction, CreateNewObject picks a case by the production just reduced,
 * and its return value takes the place of that reduction.
 */
using System.IO;
using demo;
using GOLD;

namespace ConceptualScheme
{
  internal class MyParser
  {
    /// <summary>
    /// These numbers must match the production order in the loaded table, because CreateNewObject
    /// casts the table index straight to this enum; renumbering or reordering would send reductions
    /// to the wrong cases.
    /// </summary>
    private enum ProductionIndex
    {
      Problem_Colon = 0,
      Problem = 1,
      Expr_function_Function = 2,
      Expr_function = 3,
      Expression_function_Lparen_Rparen = 4,
      Content_function = 5,
      Content_function2 = 6,
      Content_function3 = 7,
      Right_function1_Amp = 8,
      Right_function1_Amp2 = 9,
      Right_function2_Pipe = 10,
      Right_function2_Pipe2 = 11,
      Right_function3_Caret = 12,
      Right_function3_Caret2 = 13,
      Option_function_Function = 14,
      Option_function = 15,
      Expr_concept_Concept = 16,
      Expr_concept_Instance = 17,
      Expr_concept = 18,
      Expression_concept_Lparen_Rparen = 19,
      Content_concept = 20,
      Content_concept2 = 21,
      Content_concept3 = 22,
      Right_concept1_Amp = 23,
      Right_concept1_Amp2 = 24,
      Right_concept2_Pipe = 25,
      Right_concept2_Pipe2 = 26,
      Right_concept3_Caret = 27,
      Right_concept3_Caret2 = 28,
      Option_concept_Concept = 29,
      Option_concept_Instance = 30,
      Option_concept = 31,
    }

    /// <summary>
    /// Symbol numbers follow the table's symbol order: the special symbols come first (0 to 2),
    /// then terminals (3 to 11), then nonterminals (12 to 26).
    /// </summary>
    private enum SymbolIndex
    {
      Eof = 0,
      Error = 1,
      Whitespace = 2,
      Amp = 3,
      Lparen = 4,
      Rparen = 5,
      Colon = 6,
      Caret = 7,
      Pipe = 8,
      Concept = 9,
      Function = 10,
      Instance = 11,
      Content_concept = 12,
      Content_function = 13,
      Expr_concept = 14,
      Expr_function = 15,
      Expression_concept = 16,
      Expression_function = 17,
      Option_concept = 18,
      Option_function = 19,
      Problem = 20,
      Right_concept1 = 21,
      Right_concept2 = 22,
      Right_concept3 = 23,
      Right_function1 = 24,
      Right_function2 = 25,
      Right_function3 = 26,
    }

    /// <summary>
    /// One instance keeps the tables loaded by Setup across every later call to Parse.
    /// </summary>
    private Parser parser = new Parser();
    public object program;

    /// <summary>
    /// Without this call, Parse receives NotLoadedError at once and returns false.
    /// </summary>
    public void Setup()
    {
      /* Load the Parser Table */
      parser.LoadTables(Path.Combine(Program.appDirectory, "data\\ProblemScheme.egt"));
    }

    /// <summary>
    /// Returns true only when the parser reports Accept. Turning trimming off means productions
    /// whose right side is a single nonterminal still raise a Reduction message, so every
    /// production reaches CreateNewObject.
    /// </summary>
    public bool Parse(System.IO.TextReader reader)
    {
      ParseMessage response;
      bool done;
      bool accepted = false;

      /* Attach the parser to the input stream */
      parser.Open(reader);

      /* Do not trim the parse tree */
      parser.TrimReductions = false;

      done = false;
      while (!done)
      {
        /* Read the next Token from the input stream */
        response = parser.Parse();

        // Each call to parser.Parse yields one message; TokenRead just loops again, and any
        // message not listed here also keeps the loop going.
        switch(response)
        {
          case ParseMessage.Reduction:
            // The returned object replaces the reduction on the parser's stack, so it becomes the
            // child data that enclosing productions see later.
            parser.CurrentReduction = CreateNewObject(parser.CurrentReduction as Reduction);
            break;
          case ParseMessage.Accept:
            done = true;
            accepted = true;
            break;
          case ParseMessage.TokenRead:
            /* You don't have to do anything here. */
            break;
          // This and every error case below stop the loop and leave accepted false, so the caller
          // cannot tell from the return value which kind of error occurred.
          case ParseMessage.InternalError:
            /* INTERNAL ERROR! Something is horribly wrong. */
            done = true;
            break;
          case ParseMessage.NotLoadedError:
            /* This error occurs if the tables were not loaded. */
            done = true;
            break;
          case ParseMessage.LexicalError:
            /* LEXICAL ERROR! Encountered the unrecognized character. */
            done = true;
            break;
          case ParseMessage.SyntaxError:
            /* SYNTAX ERROR!  Token is not what was expected! */
            done = true;
            break;
          case ParseMessage.GroupError:
            /* GROUP ERROR! Encountered the end of file without closing a group. */
            done = true;
            break;
        }
      }

      return accepted;
    }

    /// <summary>
    /// r.Parent is the production that was reduced, and its TableIndex selects the case; for
    /// example, index 4 selects Expression_function_Lparen_Rparen and index 19 selects
    /// Expression_concept_Lparen_Rparen.
    /// </summary>
    private object CreateNewObject(Reduction r)
    {
      // This default is returned for any production whose case leaves result unset, and also for
      // an index that matches no case.
      object result = null; /* set default to null */

      switch ((ProductionIndex)r.Parent.TableIndex())
      {
        case ProductionIndex.Problem_Colon:
          break;
        case ProductionIndex.Problem:
          break;
        case ProductionIndex.Expr_function_Function:
          break;
        case ProductionIndex.Expr_function:
          break;
        case ProductionIndex.Expression_function_Lparen_Rparen:
          break;
        case ProductionIndex.Content_function:
          break;
        case ProductionIndex.Content_function2:
          break;
        case ProductionIndex.Content_function3:
          break;
        case ProductionIndex.Right_function1_Amp:
          break;
        case ProductionIndex.Right_function1_Amp2:
          break;
        case ProductionIndex.Right_function2_Pipe:
          break;
        case ProductionIndex.Right_function2_Pipe2:
          break;
        case ProductionIndex.Right_function3_Caret:
          break;
        case ProductionIndex.Right_function3_Caret2:
          break;
        case ProductionIndex.Option_function_Function:
          break;
        case ProductionIndex.Option_function:
          break;
        case ProductionIndex.Expr_concept_Concept:
          break;
        case ProductionIndex.Expr_concept_Instance:
          break;
        case ProductionIndex.Expr_concept:
          break;
        case ProductionIndex.Expression_concept_Lparen_Rparen:
          break;
        case ProductionIndex.Content_concept:
          break;
        case ProductionIndex.Content_concept2:
          break;
        case ProductionIndex.Content_concept3:
          break;
        case ProductionIndex.Right_concept1_Amp:
          break;
        case ProductionIndex.Right_concept1_Amp2:
          break;
        case ProductionIndex.Right_concept2_Pipe:
          break;
        case ProductionIndex.Right_concept2_Pipe2:
          break;
        case ProductionIndex.Right_concept3_Caret:
          break;
        case ProductionIndex.Right_concept3_Caret2:
          break;
        case ProductionIndex.Option_concept_Concept:
          break;
        case ProductionIndex.Option_concept_Instance:
          break;
        case ProductionIndex.Option_concept:
          break;
      }

      // The value goes back to Parse, which stores it as the parser's CurrentReduction.
      return result;
    }
  }
}
