/*
 * Runs the swap puzzle board. It loads a random image, has the piece manager cut it into pieces
 * for the current level, and keeps them in an observable list whose order is the board layout.
 * Pieces are shuffled on each reset, and a user swap exchanges two list positions and counts one
 * move. The board counts as solved when every piece sits at its CorrectPosition index. Lifecycle
 * changes are broadcast as messages: NewGame on every reset, Started when moves go from zero to
 * one, and Solved after a winning swap.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using SwapPuzzleApp.Interfaces;
using SwapPuzzleApp.Messages;
using SwapPuzzleApp.Model;
using SwapPuzzleApp.Types;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace SwapPuzzleApp.ViewModel
{
    public class SwapPuzzleBoardViewModel : ViewModelBase
    {
        private IPieceImageManager pieceImageManager;
        private string filePath;
        private Uri imageSource;
        private ObservableCollection<Piece> puzzlePieces;
        private bool showImage;
        private PuzzleLevel currentLevel;
        private int moves;

        private IImageSelector ImageSelector { get; set; }
        /// <summary>
        /// Its own Random instance, separate from the shared generator the image selector draws
        /// from.
        /// </summary>
        private Random rand = new Random();

        public SwapPuzzleBoardViewModel(IImageSelector imageSelector, IPieceImageManager pieceImageManager)
        {
            ImageSelector = imageSelector;
            PieceImageManager = pieceImageManager;
            PuzzlePieces = new ObservableCollection<Piece>();
            // PuzzlePieces is still empty here, so setting the level builds nothing;
            // CreateNewPuzzle then loads the first image.
            CurrentLevel = PuzzleLevels.Three;
            CreateNewPuzzle();
        }

        public string FilePath
        {
            get
            {
                return filePath;
            }

            set
            {
                Set(() => FilePath, ref filePath, value);
            }
        }

        public IPieceImageManager PieceImageManager
        {
            get
            {
                return pieceImageManager;
            }

            set
            {
                Set(() => PieceImageManager, ref pieceImageManager, value);
            }
        }
        
        public Uri ImageSource
        {
            get
            {
                return imageSource;
            }

            set
            {
                Set(() => ImageSource, ref imageSource, value);
            }
        }

        public ObservableCollection<Piece> PuzzlePieces
        {
            get
            {
                return puzzlePieces;
            }

            set
            {
                Set(() => PuzzlePieces, ref puzzlePieces, value);
            }
        }

        public bool ShowImage
        {
            get => showImage;
            set
            {
                Set(() => ShowImage, ref showImage, value);
            }
        }

        public PuzzleLevel CurrentLevel
        {
            get => currentLevel;
            set
            {
                Set(() => CurrentLevel, ref currentLevel, value);
                // This runs after Set even when the value is unchanged, so assigning the same
                // level again still rebuilds and reshuffles.
                ChangePieceCount();
            }
        }

        private void ChangePieceCount()
        {
            // Skips the rebuild while no pieces exist, as during construction; otherwise pieces
            // come from the overload that takes only the level.
            if (PuzzlePieces.Count > 0)
            {
                IEnumerable<Piece> pieces = PieceImageManager.CreatePieces(CurrentLevel);
                PuzzlePieces = new ObservableCollection<Piece>(pieces);
                ResetPuzzle();
            }
        }

        public int Moves
        {
            get
            {
                return moves;
            }
            set
            {
                // Old and new counts are compared before Set stores the new one, so only a 0-to-1
                // step (the first swap) sends Started; resetting to 0 sends nothing.
                CheckForFirstMove(moves, value);
                Set(() => Moves, ref moves, value);
            }
        }

        private void CheckForFirstMove(int prevMoveCount, int nextMoveCount)
        {
            if (prevMoveCount == 0 && nextMoveCount == 1)
            {
                SendPuzzleStartedMessage();
            }
        }

        #region NewGame command
        private RelayCommand newGameCommand;
        public RelayCommand NewGameCommand
        {
            get
            {
                return newGameCommand ?? (newGameCommand = new RelayCommand(() =>
                {
                    CreateNewPuzzle();
                }));
            }
        }

        /// <summary>
        /// Pieces must exist before ResetPuzzle shuffles them and sends NewGame.
        /// </summary>
        private void CreateNewPuzzle()
        {
            GetPuzzlePieces();
            ResetPuzzle();
        }

        private void GetPuzzlePieces()
        {
            // Read next image from directory
            FilePath = ImageSelector.GetNextImage();
            // The selector's path must be absolute, or this Uri constructor throws
            // UriFormatException.
            ImageSource = new Uri(FilePath, UriKind.Absolute);

            // Create pieces from the image.
            IEnumerable<Piece> pieces = PieceImageManager.CreatePieces(imageSource, CurrentLevel);
            PuzzlePieces = new ObservableCollection<Piece>(pieces);
        }
        #endregion

        #region Shuffle command
        private RelayCommand shuffleCommand;
        public RelayCommand ShuffleCommand
        {
            get
            {
                return shuffleCommand ?? (shuffleCommand = new RelayCommand(() =>
                {
                    ResetPuzzle();
                }));
            }
        }

        /// <summary>
        /// Does nothing if either piece is null. Otherwise it exchanges their positions, counts one
        /// move and tests for a win; passing the same piece twice leaves the layout unchanged but
        /// still counts a move.
        /// </summary>
        public void SwapPieces(Piece piece1, Piece piece2)
        {
            if (piece1 != null && piece2 != null)
            {
                int piecePos2;
                int piecePos1;
                // Both indexes are read before any removal, since removing a piece shifts the
                // indexes after it.
                GetPiecePositions(piece1, piece2, out piecePos1, out piecePos2);
                SwapPieces(piece1, piecePos1, piece2, piecePos2);
                Moves++;

                CheckSolution();
            }
        }

        private void GetPiecePositions(Piece piece1, Piece piece2, out int piecePos1, out int piecePos2)
        {
            piecePos1 = PuzzlePieces.IndexOf(piece1);
            piecePos2 = PuzzlePieces.IndexOf(piece2);
        }

        /// <summary>
        /// Example with positions 1 and 4 in [A,B,C,D,E]: removing B and placing it at 4 gives
        /// [A,C,D,E,B], then removing E and inserting it at 1 gives [A,E,C,D,B], a true exchange.
        /// </summary>
        private void SwapPieces(Piece piece1, int piecePos1, Piece piece2, int piecePos2)
        {
            PuzzlePieces.Remove(piece1);
            InsertOrAddPiece(piecePos2, piece1);


            PuzzlePieces.Remove(piece2);
            InsertOrAddPiece(piecePos1, piece2);
        }

        private void InsertOrAddPiece(int pos, Piece piece)
        {
            // A position at or past the current count goes to the end, as when the moved piece
            // belongs in the last slot.
            if (pos < PuzzlePieces.Count)
            {
                PuzzlePieces.Insert(pos, piece);
            }
            else
            {
                puzzlePieces.Add(piece);
            }

        }

        private void ShufflePieces()
        {
            // Visits each index once and swaps it with a random index; the bound comes from the
            // level, so the list must already hold PiecesCount pieces.
            for (int i = 0; i < currentLevel.PiecesCount; i++)
            {
                // Calculate new random position
                int newPos = rand.Next(currentLevel.PiecesCount);
                // Equal indexes are skipped; these swaps call the private overload directly, so
                // they add no moves and trigger no solution check.
                if (newPos != i)
                {
                    Piece currentPiece = PuzzlePieces[i];
                    Piece newPiece = PuzzlePieces[newPos];
                    SwapPieces(currentPiece, i, newPiece, newPos);
                }
            }
        }

        #endregion

        #region ShowImage command
        private RelayCommand showImageCommand;
        public RelayCommand ShowImageCommand
        {
            get
            {
                return showImageCommand ?? (showImageCommand = new RelayCommand(() =>
                {
                    ShowImage = !ShowImage;
                }));
            }
        }
        #endregion

        #region Helpers

        /// <summary>
        /// Shuffles, then zeroes Moves, which sends no Started, then sends NewGame carrying 0
        /// moves, which resets the timer and reloads scores.
        /// </summary>
        private void ResetPuzzle()
        {
            ShufflePieces();
            Moves = 0;
            SendPuzzleResetMessage();
        }

        private void CheckSolution()
        {
            // Check the square 
            for (int pos = 0; pos < PuzzlePieces.Count; pos++)
            {
                // The first piece not at its own index ends the check without sending anything.
                if (pos != PuzzlePieces[pos].CorrectPosition)
                {
                    // Not all pieces are in the correct posiition
                    return;
                }
            }

            // The puzzle is solved.
            SendPuzzleSolvedMessage();
        }

        /// <summary>
        /// Sent on every reset: at construction, on a new game, on shuffle and on a level change.
        /// </summary>
        private void SendPuzzleResetMessage()
        {
            SendMessage(CreatePuzzleMessage(PuzzleStatus.NewGame));
        }

        private void SendPuzzleStartedMessage()
        {
            SendMessage(CreatePuzzleMessage(PuzzleStatus.Started));
        }

        private void SendPuzzleSolvedMessage()
        {
            SendMessage(CreatePuzzleMessage(PuzzleStatus.Solved));
        }

        private void SendMessage(PuzzleDataMessage puzzleMessage)
        {
            MessengerInstance.Send<PuzzleDataMessage>(puzzleMessage);
        }

        private PuzzleDataMessage CreatePuzzleMessage(PuzzleStatus puzzleStatus)
        {
            // Carries the selector's current image name, the level, the status and the move count
            // at send time; on Solved, that count already includes the winning swap.
            return new PuzzleDataMessage(ImageSelector.CurrentImageName, currentLevel, puzzleStatus, this.Moves);
        }
        #endregion
    }
}
